namespace Galtefen.JSMS.Application.Product
{
    partial class VendorDetailView
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify                              
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new global::DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(VendorDetailView));
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new global::DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode8 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode9 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode10 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode11 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode12 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode13 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode14 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode15 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode16 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode17 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode18 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode19 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode20 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode21 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode22 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode23 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode24 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode25 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode26 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode27 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode28 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode29 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode30 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode31 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode32 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode33 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode34 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode35 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode36 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode37 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode38 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode39 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode40 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode41 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode42 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode43 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode44 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode45 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode46 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode47 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode48 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode49 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode50 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode51 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode52 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode53 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode54 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode55 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode56 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode57 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode58 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode59 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode60 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode61 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode62 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode63 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode64 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode65 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode66 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode67 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode68 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode69 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode70 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode71 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode72 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode73 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode74 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode75 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode76 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode77 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode78 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode79 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode80 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode81 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode82 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode83 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode84 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode85 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode86 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode87 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode88 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode89 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode90 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode91 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode92 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode93 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode94 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode95 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode96 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode97 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode98 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode99 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode100 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode101 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode102 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode103 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode104 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode105 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode106 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode107 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode108 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode109 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode110 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode111 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode112 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode113 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode114 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode115 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode116 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode117 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode118 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode119 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode120 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode121 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode122 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode123 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode124 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode125 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode126 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode127 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode128 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode129 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode130 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode131 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode132 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode133 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode134 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode135 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode136 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode137 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode138 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode139 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode140 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode141 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode142 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode143 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode144 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode145 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode146 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode147 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode148 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode149 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode150 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode151 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode152 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode153 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode154 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode155 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode156 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode157 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode158 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode159 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode160 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode161 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode162 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode163 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode164 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode165 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode166 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode167 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode168 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode169 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode170 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode171 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode172 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode173 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode174 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode175 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode176 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode177 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode178 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode179 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode180 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode181 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode182 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode183 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode184 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode185 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode186 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode187 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode188 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode189 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode190 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode191 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode192 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode193 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode194 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode195 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode196 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode197 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode198 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode199 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode200 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode201 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode202 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode203 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode204 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode205 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode206 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode207 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode208 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode209 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode210 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode211 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode212 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode213 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode214 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode215 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode216 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode217 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode218 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode219 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode220 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode221 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode222 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode223 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode224 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode225 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode226 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode227 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode228 = new global::DevExpress.XtraGrid.GridLevelNode();
            global::DevExpress.XtraGrid.GridLevelNode gridLevelNode229 = new global::DevExpress.XtraGrid.GridLevelNode();
            this.textEdit1 = new global::DevExpress.XtraEditors.TextEdit();
            this.xpCVendor = new global::DevExpress.Xpo.XPCollection(this.components);
            this.ProductDetailViewConvertedLayout = new global::DevExpress.XtraLayout.LayoutControl();
            this.textEdit6 = new global::DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new global::DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new global::DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnPrev = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnNext = new global::DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new global::DevExpress.XtraBars.Bar();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.chkSendDataToBig = new global::DevExpress.XtraEditors.CheckEdit();
            this.txtCloudVendorCode = new global::DevExpress.XtraEditors.TextEdit();
            this.gcRTVs = new global::DevExpress.XtraGrid.GridControl();
            this.gvRTVs = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colbillDate1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colinvoiceNumber1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colroNumber1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox3 = new global::DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new global::System.Windows.Forms.ImageList(this.components);
            this.gcROs = new global::DevExpress.XtraGrid.GridControl();
            this.gvROs = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colbillDate = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colinvoiceNumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colroNumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox2 = new global::DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.txtLinearInch = new global::DevExpress.XtraEditors.TextEdit();
            this.sbPhoneAdd = new global::DevExpress.XtraEditors.SimpleButton();
            this.sbPhoneDelete = new global::DevExpress.XtraEditors.SimpleButton();
            this.sbAddressAdd = new global::DevExpress.XtraEditors.SimpleButton();
            this.sbAddressDelete = new global::DevExpress.XtraEditors.SimpleButton();
            this.gcAddress = new global::DevExpress.XtraGrid.GridControl();
            this.gvAddress = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colfullAddress = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRichTextEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.colprimary = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemObjLookupEdit1 = new global::Galtefen.JSMS.Application.Framework.Controls.RepositoryItemObjLookupEdit();
            this.xpCPhoneType = new global::DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemCheckEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemLookUpEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpCAddressType = new global::DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemLookUpEdit2 = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpCState = new global::DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemLookUpEdit4 = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpCCity = new global::DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemMemoEdit3 = new global::DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gcPhone = new global::DevExpress.XtraGrid.GridControl();
            this.gvPhones = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit6 = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colnumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.layoutViewColumn2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemObjLookupEdit4 = new global::Galtefen.JSMS.Application.Framework.Controls.RepositoryItemObjLookupEdit();
            this.repositoryItemSpinEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcPOs = new global::DevExpress.XtraGrid.GridControl();
            this.gvPOs = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colmodifiedTime = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colcreatedTime = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colcomments = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colstatusAsInt = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colname = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colpoNumber = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colorderDate = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colstatus = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit1 = new global::DevExpress.XtraEditors.MemoEdit();
            this.textEdit4 = new global::DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new global::DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new global::DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new global::DevExpress.XtraEditors.TextEdit();
            this.gridControl1 = new global::DevExpress.XtraGrid.GridControl();
            this.gridView1 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEdiAddressCode = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddressName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemObjLookupEdit2 = new global::Galtefen.JSMS.Application.Framework.Controls.RepositoryItemObjLookupEdit();
            this.repositoryItemSpinEdit2 = new global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit2 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit3 = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.layoutControlGroup1 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new global::DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPhone = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem13 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup10 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.lciROGrid = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup11 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.lciReturnToVendors = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lcgEDI = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup12 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPhone1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem31 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.lciBigCheckEnabled = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lciBigVendorCode = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutConverter1 = new global::DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            this.dxValidationProvider1 = new global::DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.chkShopify = new global::DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem9 = new global::DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCVendor)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ProductDetailViewConvertedLayout)).BeginInit();
            this.ProductDetailViewConvertedLayout.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkSendDataToBig.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtCloudVendorCode.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcRTVs)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvRTVs)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcROs)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvROs)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtLinearInch.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcAddress)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvAddress)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemObjLookupEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCPhoneType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCAddressType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCState)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCCity)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcPhone)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvPhones)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemObjLookupEdit4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcPOs)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvPOs)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemObjLookupEdit2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciPhone)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciROGrid)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciReturnToVendors)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcgEDI)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciPhone1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciBigCheckEnabled)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciBigVendorCode)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkShopify.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "name", true));
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            conditionValidationRule1.ConditionOperator = global::DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Name Cannot Be Blank";
            this.dxValidationProvider1.SetValidationRule(this.textEdit1, conditionValidationRule1);
            // 
            // xpCVendor
            // 
            this.xpCVendor.DisplayableProperties = resources.GetString("xpCVendor.DisplayableProperties");
            this.xpCVendor.LoadingEnabled = false;
            this.xpCVendor.ObjectType = typeof(global::Galtefen.JSMS.Business.Model.ProductVendor);
            this.xpCVendor.ResolveSession += new global::DevExpress.Xpo.ResolveSessionEventHandler(this.xpCVendor_ResolveSession);
            // 
            // ProductDetailViewConvertedLayout
            // 
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkShopify);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit6);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkSendDataToBig);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtCloudVendorCode);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcRTVs);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcROs);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtLinearInch);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.sbPhoneAdd);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.sbPhoneDelete);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.sbAddressAdd);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.sbAddressDelete);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcAddress);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcPhone);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcPOs);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.memoEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit4);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit3);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit2);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit5);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gridControl1);
            resources.ApplyResources(this.ProductDetailViewConvertedLayout, "ProductDetailViewConvertedLayout");
            this.ProductDetailViewConvertedLayout.Name = "ProductDetailViewConvertedLayout";
            this.ProductDetailViewConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new global::System.Drawing.Rectangle(595, 363, 1134, 400);
            this.ProductDetailViewConvertedLayout.Root = this.layoutControlGroup1;
            // 
            // textEdit6
            // 
            this.textEdit6.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "BigVendorCode", true));
            resources.ApplyResources(this.textEdit6, "textEdit6");
            this.textEdit6.MenuManager = this.barManager1;
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // barManager1
            // 
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.btnNext,
            this.btnPrev});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 6;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnPrev),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnNext)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.CausesValidation = true;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Save_12;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem1.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.printer;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem3.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Id = 4;
            this.btnPrev.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.back;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrev_ItemClick);
            // 
            // btnNext
            // 
            this.btnNext.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Id = 3;
            this.btnNext.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.next;
            this.btnNext.Name = "btnNext";
            this.btnNext.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnNext_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = global::DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableClose = true;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.DrawSizeGrip = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // chkSendDataToBig
            // 
            this.chkSendDataToBig.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "SendDataToBig", true));
            resources.ApplyResources(this.chkSendDataToBig, "chkSendDataToBig");
            this.chkSendDataToBig.Name = "chkSendDataToBig";
            this.chkSendDataToBig.Properties.Caption = resources.GetString("chkSendDataToBig.Properties.Caption");
            this.chkSendDataToBig.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // txtCloudVendorCode
            // 
            this.txtCloudVendorCode.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "charmSysCloudVendorCode", true));
            resources.ApplyResources(this.txtCloudVendorCode, "txtCloudVendorCode");
            this.txtCloudVendorCode.MenuManager = this.barManager1;
            this.txtCloudVendorCode.Name = "txtCloudVendorCode";
            this.txtCloudVendorCode.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // gcRTVs
            // 
            resources.ApplyResources(this.gcRTVs, "gcRTVs");
            this.gcRTVs.MainView = this.gvRTVs;
            this.gcRTVs.MenuManager = this.barManager1;
            this.gcRTVs.Name = "gcRTVs";
            this.gcRTVs.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox3});
            this.gcRTVs.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRTVs});
            // 
            // gvRTVs
            // 
            this.gvRTVs.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colbillDate1,
            this.colinvoiceNumber1,
            this.colroNumber1});
            this.gvRTVs.GridControl = this.gcRTVs;
            this.gvRTVs.Name = "gvRTVs";
            this.gvRTVs.OptionsBehavior.Editable = false;
            this.gvRTVs.OptionsDetail.EnableMasterViewMode = false;
            this.gvRTVs.OptionsView.ColumnAutoWidth = false;
            this.gvRTVs.OptionsView.ShowGroupPanel = false;
            // 
            // colbillDate1
            // 
            resources.ApplyResources(this.colbillDate1, "colbillDate1");
            this.colbillDate1.FieldName = "billDate";
            this.colbillDate1.Name = "colbillDate1";
            // 
            // colinvoiceNumber1
            // 
            resources.ApplyResources(this.colinvoiceNumber1, "colinvoiceNumber1");
            this.colinvoiceNumber1.FieldName = "invoiceNumber";
            this.colinvoiceNumber1.Name = "colinvoiceNumber1";
            // 
            // colroNumber1
            // 
            resources.ApplyResources(this.colroNumber1, "colroNumber1");
            this.colroNumber1.FieldName = "roNumber";
            this.colroNumber1.Name = "colroNumber1";
            // 
            // repositoryItemImageComboBox3
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox3, "repositoryItemImageComboBox3");
            this.repositoryItemImageComboBox3.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox3.Buttons"))))});
            this.repositoryItemImageComboBox3.Items.AddRange(new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items"), resources.GetObject("repositoryItemImageComboBox3.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items2")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items3"), resources.GetObject("repositoryItemImageComboBox3.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items5")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items6"), resources.GetObject("repositoryItemImageComboBox3.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items8")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items9"), resources.GetObject("repositoryItemImageComboBox3.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items11"))))});
            this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
            this.repositoryItemImageComboBox3.SmallImages = this.imageList1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = global::System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "purcahseorderpartial.ico");
            this.imageList1.Images.SetKeyName(1, "purcahseorderrec.ico");
            this.imageList1.Images.SetKeyName(2, "purchaseOrderDraft.ico");
            this.imageList1.Images.SetKeyName(3, "purchaseOrderSubmit.ico");
            // 
            // gcROs
            // 
            resources.ApplyResources(this.gcROs, "gcROs");
            this.gcROs.MainView = this.gvROs;
            this.gcROs.MenuManager = this.barManager1;
            this.gcROs.Name = "gcROs";
            this.gcROs.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox2});
            this.gcROs.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvROs});
            // 
            // gvROs
            // 
            this.gvROs.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colbillDate,
            this.colinvoiceNumber,
            this.colroNumber});
            this.gvROs.GridControl = this.gcROs;
            this.gvROs.Name = "gvROs";
            this.gvROs.OptionsBehavior.Editable = false;
            this.gvROs.OptionsDetail.EnableMasterViewMode = false;
            this.gvROs.OptionsView.ColumnAutoWidth = false;
            this.gvROs.OptionsView.ShowGroupPanel = false;
            this.gvROs.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colroNumber, global::DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colbillDate
            // 
            resources.ApplyResources(this.colbillDate, "colbillDate");
            this.colbillDate.FieldName = "billDate";
            this.colbillDate.Name = "colbillDate";
            // 
            // colinvoiceNumber
            // 
            resources.ApplyResources(this.colinvoiceNumber, "colinvoiceNumber");
            this.colinvoiceNumber.FieldName = "invoiceNumber";
            this.colinvoiceNumber.Name = "colinvoiceNumber";
            // 
            // colroNumber
            // 
            resources.ApplyResources(this.colroNumber, "colroNumber");
            this.colroNumber.FieldName = "roNumber";
            this.colroNumber.Name = "colroNumber";
            // 
            // repositoryItemImageComboBox2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
            this.repositoryItemImageComboBox2.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons"))))});
            this.repositoryItemImageComboBox2.Items.AddRange(new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items"), resources.GetObject("repositoryItemImageComboBox2.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items2")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items3"), resources.GetObject("repositoryItemImageComboBox2.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items5")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items6"), resources.GetObject("repositoryItemImageComboBox2.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items8")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items9"), resources.GetObject("repositoryItemImageComboBox2.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items11"))))});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            this.repositoryItemImageComboBox2.SmallImages = this.imageList1;
            // 
            // txtLinearInch
            // 
            this.txtLinearInch.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "linearInch", true));
            resources.ApplyResources(this.txtLinearInch, "txtLinearInch");
            this.txtLinearInch.MenuManager = this.barManager1;
            this.txtLinearInch.Name = "txtLinearInch";
            this.txtLinearInch.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLinearInch.Properties.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.txtLinearInch.Properties.Mask.EditMask = resources.GetString("txtLinearInch.Properties.Mask.EditMask");
            this.txtLinearInch.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLinearInch.Properties.Mask.MaskType")));
            this.txtLinearInch.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtLinearInch.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtLinearInch.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // sbPhoneAdd
            // 
            this.sbPhoneAdd.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Add_24;
            resources.ApplyResources(this.sbPhoneAdd, "sbPhoneAdd");
            this.sbPhoneAdd.Name = "sbPhoneAdd";
            this.sbPhoneAdd.StyleController = this.ProductDetailViewConvertedLayout;
            this.sbPhoneAdd.Click += new global::System.EventHandler(this.sbPhoneAdd_Click);
            // 
            // sbPhoneDelete
            // 
            this.sbPhoneDelete.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            resources.ApplyResources(this.sbPhoneDelete, "sbPhoneDelete");
            this.sbPhoneDelete.Name = "sbPhoneDelete";
            this.sbPhoneDelete.StyleController = this.ProductDetailViewConvertedLayout;
            this.sbPhoneDelete.Click += new global::System.EventHandler(this.sbPhoneDelete_Click);
            // 
            // sbAddressAdd
            // 
            this.sbAddressAdd.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Add_24;
            resources.ApplyResources(this.sbAddressAdd, "sbAddressAdd");
            this.sbAddressAdd.Name = "sbAddressAdd";
            this.sbAddressAdd.StyleController = this.ProductDetailViewConvertedLayout;
            this.sbAddressAdd.Click += new global::System.EventHandler(this.sbAddressAdd_Click);
            // 
            // sbAddressDelete
            // 
            this.sbAddressDelete.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            resources.ApplyResources(this.sbAddressDelete, "sbAddressDelete");
            this.sbAddressDelete.Name = "sbAddressDelete";
            this.sbAddressDelete.StyleController = this.ProductDetailViewConvertedLayout;
            this.sbAddressDelete.Click += new global::System.EventHandler(this.sbAddressDelete_Click);
            // 
            // gcAddress
            // 
            this.gcAddress.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcAddress.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcAddress.EmbeddedNavigator.TextLocation = ((global::DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcAddress.EmbeddedNavigator.TextLocation")));
            gridLevelNode1.RelationName = "city";
            gridLevelNode2.RelationName = "state";
            gridLevelNode3.RelationName = "country";
            gridLevelNode4.RelationName = "addressType";
            this.gcAddress.LevelTree.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3,
            gridLevelNode4});
            resources.ApplyResources(this.gcAddress, "gcAddress");
            this.gcAddress.MainView = this.gvAddress;
            this.gcAddress.Name = "gcAddress";
            this.gcAddress.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemObjLookupEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit4,
            this.repositoryItemMemoEdit3,
            this.repositoryItemRichTextEdit1});
            this.gcAddress.ShowOnlyPredefinedDetails = true;
            this.gcAddress.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAddress});
            // 
            // gvAddress
            // 
            this.gvAddress.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colfullAddress,
            this.colprimary});
            this.gvAddress.CustomizationFormBounds = new global::System.Drawing.Rectangle(941, 570, 208, 168);
            this.gvAddress.GridControl = this.gcAddress;
            this.gvAddress.Name = "gvAddress";
            this.gvAddress.OptionsBehavior.Editable = false;
            this.gvAddress.OptionsCustomization.AllowSort = false;
            this.gvAddress.OptionsDetail.EnableMasterViewMode = false;
            this.gvAddress.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAddress.OptionsView.RowAutoHeight = true;
            this.gvAddress.OptionsView.ShowFilterPanelMode = global::DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvAddress.OptionsView.ShowGroupPanel = false;
            this.gvAddress.OptionsView.ShowIndicator = false;
            // 
            // colfullAddress
            // 
            resources.ApplyResources(this.colfullAddress, "colfullAddress");
            this.colfullAddress.ColumnEdit = this.repositoryItemRichTextEdit1;
            this.colfullAddress.FieldName = "AddressHTML";
            this.colfullAddress.Name = "colfullAddress";
            this.colfullAddress.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.DocumentFormat = global::DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ReadOnly = true;
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // colprimary
            // 
            this.colprimary.FieldName = "primary";
            this.colprimary.Name = "colprimary";
            this.colprimary.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemObjLookupEdit1
            // 
            resources.ApplyResources(this.repositoryItemObjLookupEdit1, "repositoryItemObjLookupEdit1");
            this.repositoryItemObjLookupEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemObjLookupEdit1.Buttons"))))});
            this.repositoryItemObjLookupEdit1.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit1.Columns"), resources.GetString("repositoryItemObjLookupEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemObjLookupEdit1.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit1.Columns3"))), resources.GetString("repositoryItemObjLookupEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit1.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit1.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit1.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit1.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit1.Columns9"), resources.GetString("repositoryItemObjLookupEdit1.Columns10"), ((int)(resources.GetObject("repositoryItemObjLookupEdit1.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit1.Columns12"))), resources.GetString("repositoryItemObjLookupEdit1.Columns13"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit1.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit1.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit1.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit1.Columns17")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit1.Columns18"), resources.GetString("repositoryItemObjLookupEdit1.Columns19"), ((int)(resources.GetObject("repositoryItemObjLookupEdit1.Columns20"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit1.Columns21"))), resources.GetString("repositoryItemObjLookupEdit1.Columns22"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit1.Columns23"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit1.Columns24"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit1.Columns25"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit1.Columns26"))))});
            this.repositoryItemObjLookupEdit1.DataSource = this.xpCPhoneType;
            this.repositoryItemObjLookupEdit1.DisplayMember = "description";
            this.repositoryItemObjLookupEdit1.Name = "repositoryItemObjLookupEdit1";
            this.repositoryItemObjLookupEdit1.ObjectClassInfo = "Galtefen.JSMS.Application.Model.PhoneType";
            this.repositoryItemObjLookupEdit1.ValidateOnEnterKey = true;
            this.repositoryItemObjLookupEdit1.ValueMember = "id";
            // 
            // xpCPhoneType
            // 
            this.xpCPhoneType.ObjectType = typeof(global::Galtefen.JSMS.Business.Model.PhoneType);
            this.xpCPhoneType.ResolveSession += new global::DevExpress.Xpo.ResolveSessionEventHandler(this.xpCVendor_ResolveSession);
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns3"))), resources.GetString("repositoryItemLookUpEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit1.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit1.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns9"), resources.GetString("repositoryItemLookUpEdit1.Columns10"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns12"))), resources.GetString("repositoryItemLookUpEdit1.Columns13"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit1.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit1.Columns17"))))});
            this.repositoryItemLookUpEdit1.DataSource = this.xpCAddressType;
            this.repositoryItemLookUpEdit1.DisplayMember = "description";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "id";
            // 
            // xpCAddressType
            // 
            this.xpCAddressType.ObjectType = typeof(global::Galtefen.JSMS.Business.Model.AddressType);
            this.xpCAddressType.ResolveSession += new global::DevExpress.Xpo.ResolveSessionEventHandler(this.xpCVendor_ResolveSession);
            // 
            // repositoryItemLookUpEdit2
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit2, "repositoryItemLookUpEdit2");
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit2.Buttons"))))});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit2.Columns"), resources.GetString("repositoryItemLookUpEdit2.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit2.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit2.Columns3"))), resources.GetString("repositoryItemLookUpEdit2.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit2.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit2.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit2.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit2.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit2.Columns9"), resources.GetString("repositoryItemLookUpEdit2.Columns10"), ((int)(resources.GetObject("repositoryItemLookUpEdit2.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit2.Columns12"))), resources.GetString("repositoryItemLookUpEdit2.Columns13"), ((bool)(resources.GetObject("repositoryItemLookUpEdit2.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit2.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit2.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit2.Columns17")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit2.Columns18"), resources.GetString("repositoryItemLookUpEdit2.Columns19"), ((int)(resources.GetObject("repositoryItemLookUpEdit2.Columns20"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit2.Columns21"))), resources.GetString("repositoryItemLookUpEdit2.Columns22"), ((bool)(resources.GetObject("repositoryItemLookUpEdit2.Columns23"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit2.Columns24"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit2.Columns25"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit2.Columns26"))))});
            this.repositoryItemLookUpEdit2.DataSource = this.xpCState;
            this.repositoryItemLookUpEdit2.DisplayMember = "name";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.ValueMember = "id";
            // 
            // xpCState
            // 
            this.xpCState.ObjectType = typeof(global::Galtefen.JSMS.Business.Model.State);
            this.xpCState.ResolveSession += new global::DevExpress.Xpo.ResolveSessionEventHandler(this.xpCVendor_ResolveSession);
            // 
            // repositoryItemLookUpEdit4
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit4, "repositoryItemLookUpEdit4");
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit4.Buttons"))))});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit4.Columns"), resources.GetString("repositoryItemLookUpEdit4.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit4.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit4.Columns3"))), resources.GetString("repositoryItemLookUpEdit4.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit4.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit4.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit4.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit4.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit4.Columns9"), resources.GetString("repositoryItemLookUpEdit4.Columns10"), ((int)(resources.GetObject("repositoryItemLookUpEdit4.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit4.Columns12"))), resources.GetString("repositoryItemLookUpEdit4.Columns13"), ((bool)(resources.GetObject("repositoryItemLookUpEdit4.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit4.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit4.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit4.Columns17")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit4.Columns18"), resources.GetString("repositoryItemLookUpEdit4.Columns19"), ((int)(resources.GetObject("repositoryItemLookUpEdit4.Columns20"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit4.Columns21"))), resources.GetString("repositoryItemLookUpEdit4.Columns22"), ((bool)(resources.GetObject("repositoryItemLookUpEdit4.Columns23"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit4.Columns24"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit4.Columns25"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit4.Columns26"))))});
            this.repositoryItemLookUpEdit4.DataSource = this.xpCCity;
            this.repositoryItemLookUpEdit4.DisplayMember = "description";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.ValueMember = "id";
            // 
            // xpCCity
            // 
            this.xpCCity.ObjectType = typeof(global::Galtefen.JSMS.Business.Model.City);
            this.xpCCity.ResolveSession += new global::DevExpress.Xpo.ResolveSessionEventHandler(this.xpCVendor_ResolveSession);
            // 
            // repositoryItemMemoEdit3
            // 
            this.repositoryItemMemoEdit3.Name = "repositoryItemMemoEdit3";
            // 
            // gcPhone
            // 
            this.gcPhone.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcPhone.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcPhone.EmbeddedNavigator.TextLocation = ((global::DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcPhone.EmbeddedNavigator.TextLocation")));
            resources.ApplyResources(this.gcPhone, "gcPhone");
            this.gcPhone.MainView = this.gvPhones;
            this.gcPhone.Name = "gcPhone";
            this.gcPhone.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemObjLookupEdit4,
            this.repositoryItemSpinEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemLookUpEdit6});
            this.gcPhone.ShowOnlyPredefinedDetails = true;
            this.gcPhone.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPhones});
            // 
            // gvPhones
            // 
            this.gvPhones.ActiveFilterEnabled = false;
            this.gvPhones.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.colnumber,
            this.layoutViewColumn2});
            this.gvPhones.GridControl = this.gcPhone;
            this.gvPhones.Name = "gvPhones";
            this.gvPhones.OptionsCustomization.AllowFilter = false;
            this.gvPhones.OptionsCustomization.AllowGroup = false;
            this.gvPhones.OptionsView.GroupDrawMode = global::DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Standard;
            this.gvPhones.OptionsView.ShowFilterPanelMode = global::DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvPhones.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.ColumnEdit = this.repositoryItemLookUpEdit6;
            this.gridColumn13.FieldName = "phoneType.id";
            this.gridColumn13.MinWidth = 10;
            this.gridColumn13.Name = "gridColumn13";
            // 
            // repositoryItemLookUpEdit6
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit6, "repositoryItemLookUpEdit6");
            this.repositoryItemLookUpEdit6.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit6.Buttons"))))});
            this.repositoryItemLookUpEdit6.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit6.Columns"), resources.GetString("repositoryItemLookUpEdit6.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit6.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit6.Columns3"))), resources.GetString("repositoryItemLookUpEdit6.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit6.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit6.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit6.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit6.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit6.Columns9"), resources.GetString("repositoryItemLookUpEdit6.Columns10"), ((int)(resources.GetObject("repositoryItemLookUpEdit6.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit6.Columns12"))), resources.GetString("repositoryItemLookUpEdit6.Columns13"), ((bool)(resources.GetObject("repositoryItemLookUpEdit6.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit6.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit6.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit6.Columns17"))))});
            this.repositoryItemLookUpEdit6.DataSource = this.xpCPhoneType;
            this.repositoryItemLookUpEdit6.DisplayMember = "description";
            this.repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
            this.repositoryItemLookUpEdit6.ValueMember = "id";
            // 
            // colnumber
            // 
            resources.ApplyResources(this.colnumber, "colnumber");
            this.colnumber.ColumnEdit = this.repositoryItemTextEdit1;
            this.colnumber.FieldName = "number";
            this.colnumber.MinWidth = 10;
            this.colnumber.Name = "colnumber";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // layoutViewColumn2
            // 
            resources.ApplyResources(this.layoutViewColumn2, "layoutViewColumn2");
            this.layoutViewColumn2.FieldName = "ext";
            this.layoutViewColumn2.MinWidth = 10;
            this.layoutViewColumn2.Name = "layoutViewColumn2";
            // 
            // repositoryItemObjLookupEdit4
            // 
            resources.ApplyResources(this.repositoryItemObjLookupEdit4, "repositoryItemObjLookupEdit4");
            this.repositoryItemObjLookupEdit4.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemObjLookupEdit4.Buttons"))))});
            this.repositoryItemObjLookupEdit4.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit4.Columns"), resources.GetString("repositoryItemObjLookupEdit4.Columns1"), ((int)(resources.GetObject("repositoryItemObjLookupEdit4.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit4.Columns3"))), resources.GetString("repositoryItemObjLookupEdit4.Columns4"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit4.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit4.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit4.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit4.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit4.Columns9"), resources.GetString("repositoryItemObjLookupEdit4.Columns10"), ((int)(resources.GetObject("repositoryItemObjLookupEdit4.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit4.Columns12"))), resources.GetString("repositoryItemObjLookupEdit4.Columns13"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit4.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit4.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit4.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit4.Columns17")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit4.Columns18"), resources.GetString("repositoryItemObjLookupEdit4.Columns19"), ((int)(resources.GetObject("repositoryItemObjLookupEdit4.Columns20"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit4.Columns21"))), resources.GetString("repositoryItemObjLookupEdit4.Columns22"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit4.Columns23"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit4.Columns24"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit4.Columns25"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit4.Columns26"))))});
            this.repositoryItemObjLookupEdit4.DataSource = this.xpCPhoneType;
            this.repositoryItemObjLookupEdit4.DisplayMember = "description";
            this.repositoryItemObjLookupEdit4.Name = "repositoryItemObjLookupEdit4";
            this.repositoryItemObjLookupEdit4.ObjectClassInfo = "Galtefen.JSMS.Application.Model.PhoneType";
            this.repositoryItemObjLookupEdit4.ValidateOnEnterKey = true;
            this.repositoryItemObjLookupEdit4.ValueMember = "id";
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // gcPOs
            // 
            resources.ApplyResources(this.gcPOs, "gcPOs");
            this.gcPOs.MainView = this.gvPOs;
            this.gcPOs.MenuManager = this.barManager1;
            this.gcPOs.Name = "gcPOs";
            this.gcPOs.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
            this.gcPOs.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPOs});
            // 
            // gvPOs
            // 
            this.gvPOs.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.gridColumn1,
            this.gridColumn2,
            this.colmodifiedTime,
            this.gridColumn3,
            this.gridColumn4,
            this.colcreatedTime,
            this.colcomments,
            this.colstatusAsInt,
            this.colname,
            this.colpoNumber,
            this.colorderDate,
            this.colstatus,
            this.gridColumn5,
            this.gridColumn6});
            this.gvPOs.GridControl = this.gcPOs;
            this.gvPOs.Name = "gvPOs";
            this.gvPOs.OptionsBehavior.Editable = false;
            this.gvPOs.OptionsDetail.EnableMasterViewMode = false;
            this.gvPOs.OptionsView.ColumnAutoWidth = false;
            this.gvPOs.OptionsView.ShowGroupPanel = false;
            this.gvPOs.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colpoNumber, global::DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colid
            // 
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "modifiedBy!";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "modifiedBy!Key";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // colmodifiedTime
            // 
            this.colmodifiedTime.FieldName = "modifiedTime";
            this.colmodifiedTime.Name = "colmodifiedTime";
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "createdBy!";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "createdBy!Key";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // colcreatedTime
            // 
            this.colcreatedTime.FieldName = "createdTime";
            this.colcreatedTime.Name = "colcreatedTime";
            // 
            // colcomments
            // 
            resources.ApplyResources(this.colcomments, "colcomments");
            this.colcomments.FieldName = "comments";
            this.colcomments.Name = "colcomments";
            // 
            // colstatusAsInt
            // 
            resources.ApplyResources(this.colstatusAsInt, "colstatusAsInt");
            this.colstatusAsInt.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colstatusAsInt.FieldName = "statusAsInt";
            this.colstatusAsInt.Name = "colstatusAsInt";
            this.colstatusAsInt.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Items.AddRange(new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8")))),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items9"), resources.GetObject("repositoryItemImageComboBox1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items11"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
            // 
            // colname
            // 
            resources.ApplyResources(this.colname, "colname");
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            // 
            // colpoNumber
            // 
            resources.ApplyResources(this.colpoNumber, "colpoNumber");
            this.colpoNumber.FieldName = "poNumber";
            this.colpoNumber.Name = "colpoNumber";
            // 
            // colorderDate
            // 
            resources.ApplyResources(this.colorderDate, "colorderDate");
            this.colorderDate.FieldName = "orderDate";
            this.colorderDate.Name = "colorderDate";
            // 
            // colstatus
            // 
            this.colstatus.FieldName = "status";
            this.colstatus.Name = "colstatus";
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "vendor!";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "vendor!Key";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // memoEdit1
            // 
            resources.ApplyResources(this.memoEdit1, "memoEdit1");
            this.memoEdit1.MenuManager = this.barManager1;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "contactLastName", true));
            resources.ApplyResources(this.textEdit4, "textEdit4");
            this.textEdit4.MenuManager = this.barManager1;
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "contactMiddleName", true));
            resources.ApplyResources(this.textEdit3, "textEdit3");
            this.textEdit3.MenuManager = this.barManager1;
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "contactFirstName", true));
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "code", true));
            resources.ApplyResources(this.textEdit5, "textEdit5");
            this.textEdit5.MenuManager = this.barManager1;
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit5.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit5.StyleController = this.ProductDetailViewConvertedLayout;
            conditionValidationRule2.ConditionOperator = global::DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Code Cannot Be Blank.";
            this.dxValidationProvider1.SetValidationRule(this.textEdit5, conditionValidationRule2);
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl1.EmbeddedNavigator.TextLocation = ((global::DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            gridLevelNode7.RelationName = "city";
            gridLevelNode8.RelationName = "cityInternational";
            gridLevelNode9.RelationName = "province";
            gridLevelNode10.RelationName = "state";
            gridLevelNode11.RelationName = "country";
            gridLevelNode12.RelationName = "addressType";
            gridLevelNode15.RelationName = "city";
            gridLevelNode16.RelationName = "cityInternational";
            gridLevelNode17.RelationName = "province";
            gridLevelNode18.RelationName = "state";
            gridLevelNode19.RelationName = "country";
            gridLevelNode20.RelationName = "addressType";
            gridLevelNode23.RelationName = "city";
            gridLevelNode24.RelationName = "cityInternational";
            gridLevelNode25.RelationName = "province";
            gridLevelNode26.RelationName = "state";
            gridLevelNode27.RelationName = "country";
            gridLevelNode28.RelationName = "addressType";
            gridLevelNode30.RelationName = "primaryAddress";
            gridLevelNode31.RelationName = "products";
            gridLevelNode32.RelationName = "webCategories";
            gridLevelNode33.RelationName = "productCategories";
            gridLevelNode34.RelationName = "phoneNumbers";
            gridLevelNode35.RelationName = "addresses";
            gridLevelNode36.RelationName = "ShippingAddresses";
            gridLevelNode37.RelationName = "keywordsList";
            gridLevelNode29.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode30,
            gridLevelNode31,
            gridLevelNode32,
            gridLevelNode33,
            gridLevelNode34,
            gridLevelNode35,
            gridLevelNode36,
            gridLevelNode37});
            gridLevelNode29.RelationName = "vendor";
            gridLevelNode22.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode23,
            gridLevelNode24,
            gridLevelNode25,
            gridLevelNode26,
            gridLevelNode27,
            gridLevelNode28,
            gridLevelNode29});
            gridLevelNode22.RelationName = "primaryAddress";
            gridLevelNode40.RelationName = "linkedProduct";
            gridLevelNode39.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode40});
            gridLevelNode39.RelationName = "ProductKitMembers";
            gridLevelNode42.RelationName = "ProductKitMembers";
            gridLevelNode43.RelationName = "groupMembers";
            gridLevelNode44.RelationName = "AttributeOptions";
            gridLevelNode45.RelationName = "priceLevelDetails";
            gridLevelNode46.RelationName = "productWebQuantity";
            gridLevelNode47.RelationName = "productImages";
            gridLevelNode48.RelationName = "productOldStyleNumbers";
            gridLevelNode49.RelationName = "productSerialNumbers";
            gridLevelNode50.RelationName = "productInventoryHistory";
            gridLevelNode51.RelationName = "currentProductInventory";
            gridLevelNode52.RelationName = "productCategories";
            gridLevelNode53.RelationName = "suggestedProducts";
            gridLevelNode54.RelationName = "productsSuggesting";
            gridLevelNode55.RelationName = "relatedProducts";
            gridLevelNode56.RelationName = "productsRelated";
            gridLevelNode57.RelationName = "webCategoryProductLinks";
            gridLevelNode58.RelationName = "externalInventory";
            gridLevelNode59.RelationName = "Classifications";
            gridLevelNode60.RelationName = "WebImages";
            gridLevelNode61.RelationName = "vendor";
            gridLevelNode62.RelationName = "department";
            gridLevelNode63.RelationName = "inventorySummary";
            gridLevelNode41.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode42,
            gridLevelNode43,
            gridLevelNode44,
            gridLevelNode45,
            gridLevelNode46,
            gridLevelNode47,
            gridLevelNode48,
            gridLevelNode49,
            gridLevelNode50,
            gridLevelNode51,
            gridLevelNode52,
            gridLevelNode53,
            gridLevelNode54,
            gridLevelNode55,
            gridLevelNode56,
            gridLevelNode57,
            gridLevelNode58,
            gridLevelNode59,
            gridLevelNode60,
            gridLevelNode61,
            gridLevelNode62,
            gridLevelNode63});
            gridLevelNode41.RelationName = "groupMembers";
            gridLevelNode65.RelationName = "ProductKitMembers";
            gridLevelNode66.RelationName = "groupMembers";
            gridLevelNode67.RelationName = "group";
            gridLevelNode68.RelationName = "AttributeOptions";
            gridLevelNode69.RelationName = "priceLevelDetails";
            gridLevelNode70.RelationName = "productWebQuantity";
            gridLevelNode71.RelationName = "productImages";
            gridLevelNode72.RelationName = "productOldStyleNumbers";
            gridLevelNode73.RelationName = "productSerialNumbers";
            gridLevelNode74.RelationName = "productInventoryHistory";
            gridLevelNode75.RelationName = "currentProductInventory";
            gridLevelNode76.RelationName = "productCategories";
            gridLevelNode77.RelationName = "suggestedProducts";
            gridLevelNode78.RelationName = "productsSuggesting";
            gridLevelNode79.RelationName = "relatedProducts";
            gridLevelNode80.RelationName = "productsRelated";
            gridLevelNode81.RelationName = "webCategoryProductLinks";
            gridLevelNode82.RelationName = "externalInventory";
            gridLevelNode83.RelationName = "Classifications";
            gridLevelNode84.RelationName = "WebImages";
            gridLevelNode85.RelationName = "vendor";
            gridLevelNode86.RelationName = "department";
            gridLevelNode87.RelationName = "inventorySummary";
            gridLevelNode64.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode65,
            gridLevelNode66,
            gridLevelNode67,
            gridLevelNode68,
            gridLevelNode69,
            gridLevelNode70,
            gridLevelNode71,
            gridLevelNode72,
            gridLevelNode73,
            gridLevelNode74,
            gridLevelNode75,
            gridLevelNode76,
            gridLevelNode77,
            gridLevelNode78,
            gridLevelNode79,
            gridLevelNode80,
            gridLevelNode81,
            gridLevelNode82,
            gridLevelNode83,
            gridLevelNode84,
            gridLevelNode85,
            gridLevelNode86,
            gridLevelNode87});
            gridLevelNode64.RelationName = "group";
            gridLevelNode89.RelationName = "ProductAttributeOption";
            gridLevelNode88.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode89});
            gridLevelNode88.RelationName = "AttributeOptions";
            gridLevelNode91.RelationName = "PriceLevel";
            gridLevelNode90.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode91});
            gridLevelNode90.RelationName = "priceLevelDetails";
            gridLevelNode92.RelationName = "productWebQuantity";
            gridLevelNode94.RelationName = "type";
            gridLevelNode93.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode94});
            gridLevelNode93.RelationName = "productImages";
            gridLevelNode95.RelationName = "productOldStyleNumbers";
            gridLevelNode96.RelationName = "productSerialNumbers";
            gridLevelNode98.RelationName = "createdBy";
            gridLevelNode99.RelationName = "productLocation";
            gridLevelNode97.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode98,
            gridLevelNode99});
            gridLevelNode97.RelationName = "productInventoryHistory";
            gridLevelNode101.RelationName = "productLocation";
            gridLevelNode100.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode101});
            gridLevelNode100.RelationName = "currentProductInventory";
            gridLevelNode103.RelationName = "products";
            gridLevelNode104.RelationName = "webCategories";
            gridLevelNode105.RelationName = "productVendors";
            gridLevelNode102.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode103,
            gridLevelNode104,
            gridLevelNode105});
            gridLevelNode102.RelationName = "productCategories";
            gridLevelNode107.RelationName = "ProductKitMembers";
            gridLevelNode108.RelationName = "groupMembers";
            gridLevelNode109.RelationName = "group";
            gridLevelNode110.RelationName = "AttributeOptions";
            gridLevelNode111.RelationName = "priceLevelDetails";
            gridLevelNode112.RelationName = "productWebQuantity";
            gridLevelNode113.RelationName = "productImages";
            gridLevelNode114.RelationName = "productOldStyleNumbers";
            gridLevelNode115.RelationName = "productSerialNumbers";
            gridLevelNode116.RelationName = "productInventoryHistory";
            gridLevelNode117.RelationName = "currentProductInventory";
            gridLevelNode118.RelationName = "productCategories";
            gridLevelNode119.RelationName = "suggestedProducts";
            gridLevelNode120.RelationName = "productsSuggesting";
            gridLevelNode121.RelationName = "relatedProducts";
            gridLevelNode122.RelationName = "productsRelated";
            gridLevelNode123.RelationName = "webCategoryProductLinks";
            gridLevelNode124.RelationName = "externalInventory";
            gridLevelNode125.RelationName = "Classifications";
            gridLevelNode126.RelationName = "WebImages";
            gridLevelNode127.RelationName = "vendor";
            gridLevelNode128.RelationName = "department";
            gridLevelNode129.RelationName = "inventorySummary";
            gridLevelNode106.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode107,
            gridLevelNode108,
            gridLevelNode109,
            gridLevelNode110,
            gridLevelNode111,
            gridLevelNode112,
            gridLevelNode113,
            gridLevelNode114,
            gridLevelNode115,
            gridLevelNode116,
            gridLevelNode117,
            gridLevelNode118,
            gridLevelNode119,
            gridLevelNode120,
            gridLevelNode121,
            gridLevelNode122,
            gridLevelNode123,
            gridLevelNode124,
            gridLevelNode125,
            gridLevelNode126,
            gridLevelNode127,
            gridLevelNode128,
            gridLevelNode129});
            gridLevelNode106.RelationName = "suggestedProducts";
            gridLevelNode131.RelationName = "ProductKitMembers";
            gridLevelNode132.RelationName = "groupMembers";
            gridLevelNode133.RelationName = "group";
            gridLevelNode134.RelationName = "AttributeOptions";
            gridLevelNode135.RelationName = "priceLevelDetails";
            gridLevelNode136.RelationName = "productWebQuantity";
            gridLevelNode137.RelationName = "productImages";
            gridLevelNode138.RelationName = "productOldStyleNumbers";
            gridLevelNode139.RelationName = "productSerialNumbers";
            gridLevelNode140.RelationName = "productInventoryHistory";
            gridLevelNode141.RelationName = "currentProductInventory";
            gridLevelNode142.RelationName = "productCategories";
            gridLevelNode143.RelationName = "suggestedProducts";
            gridLevelNode144.RelationName = "productsSuggesting";
            gridLevelNode145.RelationName = "relatedProducts";
            gridLevelNode146.RelationName = "productsRelated";
            gridLevelNode147.RelationName = "webCategoryProductLinks";
            gridLevelNode148.RelationName = "externalInventory";
            gridLevelNode149.RelationName = "Classifications";
            gridLevelNode150.RelationName = "WebImages";
            gridLevelNode151.RelationName = "vendor";
            gridLevelNode152.RelationName = "department";
            gridLevelNode153.RelationName = "inventorySummary";
            gridLevelNode130.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode131,
            gridLevelNode132,
            gridLevelNode133,
            gridLevelNode134,
            gridLevelNode135,
            gridLevelNode136,
            gridLevelNode137,
            gridLevelNode138,
            gridLevelNode139,
            gridLevelNode140,
            gridLevelNode141,
            gridLevelNode142,
            gridLevelNode143,
            gridLevelNode144,
            gridLevelNode145,
            gridLevelNode146,
            gridLevelNode147,
            gridLevelNode148,
            gridLevelNode149,
            gridLevelNode150,
            gridLevelNode151,
            gridLevelNode152,
            gridLevelNode153});
            gridLevelNode130.RelationName = "productsSuggesting";
            gridLevelNode155.RelationName = "ProductKitMembers";
            gridLevelNode156.RelationName = "groupMembers";
            gridLevelNode157.RelationName = "group";
            gridLevelNode158.RelationName = "AttributeOptions";
            gridLevelNode159.RelationName = "priceLevelDetails";
            gridLevelNode160.RelationName = "productWebQuantity";
            gridLevelNode161.RelationName = "productImages";
            gridLevelNode162.RelationName = "productOldStyleNumbers";
            gridLevelNode163.RelationName = "productSerialNumbers";
            gridLevelNode164.RelationName = "productInventoryHistory";
            gridLevelNode165.RelationName = "currentProductInventory";
            gridLevelNode166.RelationName = "productCategories";
            gridLevelNode167.RelationName = "suggestedProducts";
            gridLevelNode168.RelationName = "productsSuggesting";
            gridLevelNode169.RelationName = "relatedProducts";
            gridLevelNode170.RelationName = "productsRelated";
            gridLevelNode171.RelationName = "webCategoryProductLinks";
            gridLevelNode172.RelationName = "externalInventory";
            gridLevelNode173.RelationName = "Classifications";
            gridLevelNode174.RelationName = "WebImages";
            gridLevelNode175.RelationName = "vendor";
            gridLevelNode176.RelationName = "department";
            gridLevelNode177.RelationName = "inventorySummary";
            gridLevelNode154.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode155,
            gridLevelNode156,
            gridLevelNode157,
            gridLevelNode158,
            gridLevelNode159,
            gridLevelNode160,
            gridLevelNode161,
            gridLevelNode162,
            gridLevelNode163,
            gridLevelNode164,
            gridLevelNode165,
            gridLevelNode166,
            gridLevelNode167,
            gridLevelNode168,
            gridLevelNode169,
            gridLevelNode170,
            gridLevelNode171,
            gridLevelNode172,
            gridLevelNode173,
            gridLevelNode174,
            gridLevelNode175,
            gridLevelNode176,
            gridLevelNode177});
            gridLevelNode154.RelationName = "relatedProducts";
            gridLevelNode179.RelationName = "ProductKitMembers";
            gridLevelNode180.RelationName = "groupMembers";
            gridLevelNode181.RelationName = "group";
            gridLevelNode182.RelationName = "AttributeOptions";
            gridLevelNode183.RelationName = "priceLevelDetails";
            gridLevelNode184.RelationName = "productWebQuantity";
            gridLevelNode185.RelationName = "productImages";
            gridLevelNode186.RelationName = "productOldStyleNumbers";
            gridLevelNode187.RelationName = "productSerialNumbers";
            gridLevelNode188.RelationName = "productInventoryHistory";
            gridLevelNode189.RelationName = "currentProductInventory";
            gridLevelNode190.RelationName = "productCategories";
            gridLevelNode191.RelationName = "suggestedProducts";
            gridLevelNode192.RelationName = "productsSuggesting";
            gridLevelNode193.RelationName = "relatedProducts";
            gridLevelNode194.RelationName = "productsRelated";
            gridLevelNode195.RelationName = "webCategoryProductLinks";
            gridLevelNode196.RelationName = "externalInventory";
            gridLevelNode197.RelationName = "Classifications";
            gridLevelNode198.RelationName = "WebImages";
            gridLevelNode199.RelationName = "vendor";
            gridLevelNode200.RelationName = "department";
            gridLevelNode201.RelationName = "inventorySummary";
            gridLevelNode178.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode179,
            gridLevelNode180,
            gridLevelNode181,
            gridLevelNode182,
            gridLevelNode183,
            gridLevelNode184,
            gridLevelNode185,
            gridLevelNode186,
            gridLevelNode187,
            gridLevelNode188,
            gridLevelNode189,
            gridLevelNode190,
            gridLevelNode191,
            gridLevelNode192,
            gridLevelNode193,
            gridLevelNode194,
            gridLevelNode195,
            gridLevelNode196,
            gridLevelNode197,
            gridLevelNode198,
            gridLevelNode199,
            gridLevelNode200,
            gridLevelNode201});
            gridLevelNode178.RelationName = "productsRelated";
            gridLevelNode203.RelationName = "webCategory";
            gridLevelNode202.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode203});
            gridLevelNode202.RelationName = "webCategoryProductLinks";
            gridLevelNode205.RelationName = "externalLocation";
            gridLevelNode204.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode205});
            gridLevelNode204.RelationName = "externalInventory";
            gridLevelNode206.RelationName = "Classifications";
            gridLevelNode207.RelationName = "WebImages";
            gridLevelNode208.RelationName = "department";
            gridLevelNode209.RelationName = "inventorySummary";
            gridLevelNode38.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode39,
            gridLevelNode41,
            gridLevelNode64,
            gridLevelNode88,
            gridLevelNode90,
            gridLevelNode92,
            gridLevelNode93,
            gridLevelNode95,
            gridLevelNode96,
            gridLevelNode97,
            gridLevelNode100,
            gridLevelNode102,
            gridLevelNode106,
            gridLevelNode130,
            gridLevelNode154,
            gridLevelNode178,
            gridLevelNode202,
            gridLevelNode204,
            gridLevelNode206,
            gridLevelNode207,
            gridLevelNode208,
            gridLevelNode209});
            gridLevelNode38.RelationName = "products";
            gridLevelNode210.RelationName = "webCategories";
            gridLevelNode211.RelationName = "productCategories";
            gridLevelNode212.RelationName = "phoneNumbers";
            gridLevelNode213.RelationName = "addresses";
            gridLevelNode214.RelationName = "ShippingAddresses";
            gridLevelNode215.RelationName = "keywordsList";
            gridLevelNode21.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode22,
            gridLevelNode38,
            gridLevelNode210,
            gridLevelNode211,
            gridLevelNode212,
            gridLevelNode213,
            gridLevelNode214,
            gridLevelNode215});
            gridLevelNode21.RelationName = "vendor";
            gridLevelNode14.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode15,
            gridLevelNode16,
            gridLevelNode17,
            gridLevelNode18,
            gridLevelNode19,
            gridLevelNode20,
            gridLevelNode21});
            gridLevelNode14.RelationName = "primaryAddress";
            gridLevelNode216.RelationName = "products";
            gridLevelNode217.RelationName = "webCategories";
            gridLevelNode218.RelationName = "productCategories";
            gridLevelNode219.RelationName = "phoneNumbers";
            gridLevelNode220.RelationName = "addresses";
            gridLevelNode221.RelationName = "ShippingAddresses";
            gridLevelNode222.RelationName = "keywordsList";
            gridLevelNode13.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode14,
            gridLevelNode216,
            gridLevelNode217,
            gridLevelNode218,
            gridLevelNode219,
            gridLevelNode220,
            gridLevelNode221,
            gridLevelNode222});
            gridLevelNode13.RelationName = "vendor";
            gridLevelNode6.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode7,
            gridLevelNode8,
            gridLevelNode9,
            gridLevelNode10,
            gridLevelNode11,
            gridLevelNode12,
            gridLevelNode13});
            gridLevelNode6.RelationName = "primaryAddress";
            gridLevelNode223.RelationName = "products";
            gridLevelNode224.RelationName = "webCategories";
            gridLevelNode225.RelationName = "productCategories";
            gridLevelNode226.RelationName = "phoneNumbers";
            gridLevelNode227.RelationName = "addresses";
            gridLevelNode228.RelationName = "ShippingAddresses";
            gridLevelNode229.RelationName = "keywordsList";
            gridLevelNode5.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode6,
            gridLevelNode223,
            gridLevelNode224,
            gridLevelNode225,
            gridLevelNode226,
            gridLevelNode227,
            gridLevelNode228,
            gridLevelNode229});
            gridLevelNode5.RelationName = "Vendor";
            this.gridControl1.LevelTree.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode5});
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemObjLookupEdit2,
            this.repositoryItemSpinEdit2,
            this.repositoryItemTextEdit2,
            this.repositoryItemLookUpEdit3});
            this.gridControl1.ShowOnlyPredefinedDetails = true;
            this.gridControl1.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.ActiveFilterEnabled = false;
            this.gridView1.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEdiAddressCode,
            this.colAddressName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.GroupDrawMode = global::DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Standard;
            this.gridView1.OptionsView.ShowFilterPanelMode = global::DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colEdiAddressCode
            // 
            this.colEdiAddressCode.FieldName = "EdiAddressCode";
            this.colEdiAddressCode.Name = "colEdiAddressCode";
            resources.ApplyResources(this.colEdiAddressCode, "colEdiAddressCode");
            // 
            // colAddressName
            // 
            this.colAddressName.FieldName = "AddressName";
            this.colAddressName.Name = "colAddressName";
            resources.ApplyResources(this.colAddressName, "colAddressName");
            // 
            // repositoryItemObjLookupEdit2
            // 
            resources.ApplyResources(this.repositoryItemObjLookupEdit2, "repositoryItemObjLookupEdit2");
            this.repositoryItemObjLookupEdit2.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemObjLookupEdit2.Buttons"))))});
            this.repositoryItemObjLookupEdit2.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit2.Columns"), resources.GetString("repositoryItemObjLookupEdit2.Columns1"), ((int)(resources.GetObject("repositoryItemObjLookupEdit2.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit2.Columns3"))), resources.GetString("repositoryItemObjLookupEdit2.Columns4"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit2.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit2.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit2.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit2.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit2.Columns9"), resources.GetString("repositoryItemObjLookupEdit2.Columns10"), ((int)(resources.GetObject("repositoryItemObjLookupEdit2.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit2.Columns12"))), resources.GetString("repositoryItemObjLookupEdit2.Columns13"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit2.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit2.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit2.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit2.Columns17")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemObjLookupEdit2.Columns18"), resources.GetString("repositoryItemObjLookupEdit2.Columns19"), ((int)(resources.GetObject("repositoryItemObjLookupEdit2.Columns20"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemObjLookupEdit2.Columns21"))), resources.GetString("repositoryItemObjLookupEdit2.Columns22"), ((bool)(resources.GetObject("repositoryItemObjLookupEdit2.Columns23"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemObjLookupEdit2.Columns24"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemObjLookupEdit2.Columns25"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemObjLookupEdit2.Columns26"))))});
            this.repositoryItemObjLookupEdit2.DisplayMember = "description";
            this.repositoryItemObjLookupEdit2.Name = "repositoryItemObjLookupEdit2";
            this.repositoryItemObjLookupEdit2.ObjectClassInfo = "Galtefen.JSMS.Application.Model.PhoneType";
            this.repositoryItemObjLookupEdit2.ValidateOnEnterKey = true;
            this.repositoryItemObjLookupEdit2.ValueMember = "id";
            // 
            // repositoryItemSpinEdit2
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit2, "repositoryItemSpinEdit2");
            this.repositoryItemSpinEdit2.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
            this.repositoryItemTextEdit2.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit2.Mask.MaskType")));
            this.repositoryItemTextEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.SaveLiteral")));
            this.repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemLookUpEdit3
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit3, "repositoryItemLookUpEdit3");
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit3.Buttons"))))});
            this.repositoryItemLookUpEdit3.Columns.AddRange(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit3.Columns"), resources.GetString("repositoryItemLookUpEdit3.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit3.Columns2"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit3.Columns3"))), resources.GetString("repositoryItemLookUpEdit3.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit3.Columns5"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit3.Columns6"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit3.Columns7"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit3.Columns8")))),
            new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit3.Columns9"), resources.GetString("repositoryItemLookUpEdit3.Columns10"), ((int)(resources.GetObject("repositoryItemLookUpEdit3.Columns11"))), ((global::DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit3.Columns12"))), resources.GetString("repositoryItemLookUpEdit3.Columns13"), ((bool)(resources.GetObject("repositoryItemLookUpEdit3.Columns14"))), ((global::DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit3.Columns15"))), ((global::DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit3.Columns16"))), ((global::DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit3.Columns17"))))});
            this.repositoryItemLookUpEdit3.DisplayMember = "description";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ValueMember = "id";
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem2,
            this.layoutControlGroup2,
            this.layoutControlItem31,
            this.layoutControlItem30,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.lciBigCheckEnabled,
            this.lciBigVendorCode,
            this.layoutControlItem9});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new global::System.Drawing.Size(1028, 618);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit1;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "textEdit1item";
            this.layoutControlItem10.Size = new global::System.Drawing.Size(241, 24);
            this.layoutControlItem10.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit5;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new global::System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new global::System.Drawing.Size(224, 24);
            this.layoutControlItem2.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.tabbedControlGroup1,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5});
            this.layoutControlGroup2.Location = new global::System.Drawing.Point(0, 48);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new global::System.Drawing.Size(1026, 568);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit2;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new global::System.Drawing.Size(501, 24);
            this.layoutControlItem4.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit3;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new global::System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new global::System.Drawing.Size(501, 24);
            this.layoutControlItem5.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit4;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new global::System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new global::System.Drawing.Size(501, 24);
            this.layoutControlItem6.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // tabbedControlGroup1
            // 
            resources.ApplyResources(this.tabbedControlGroup1, "tabbedControlGroup1");
            this.tabbedControlGroup1.Location = new global::System.Drawing.Point(0, 72);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup3;
            this.tabbedControlGroup1.Size = new global::System.Drawing.Size(1002, 451);
            this.tabbedControlGroup1.TabPages.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup7,
            this.layoutControlGroup10,
            this.layoutControlGroup11,
            this.lcgEDI,
            this.layoutControlGroup6});
            // 
            // layoutControlGroup3
            // 
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup5});
            this.layoutControlGroup3.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new global::System.Drawing.Size(978, 404);
            // 
            // layoutControlGroup4
            // 
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem6,
            this.layoutControlItem11});
            this.layoutControlGroup4.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new global::System.Drawing.Size(488, 404);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcAddress;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new global::System.Drawing.Size(464, 325);
            this.layoutControlItem1.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.sbAddressDelete;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new global::System.Drawing.Point(388, 325);
            this.layoutControlItem3.MaxSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem3.MinSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem3.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem6, "emptySpaceItem6");
            this.emptySpaceItem6.Location = new global::System.Drawing.Point(0, 325);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new global::System.Drawing.Size(388, 34);
            this.emptySpaceItem6.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.sbAddressAdd;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new global::System.Drawing.Point(426, 325);
            this.layoutControlItem11.MaxSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem11.MinSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem11.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            resources.ApplyResources(this.layoutControlGroup5, "layoutControlGroup5");
            this.layoutControlGroup5.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPhone,
            this.layoutControlItem12,
            this.emptySpaceItem7,
            this.layoutControlItem13});
            this.layoutControlGroup5.Location = new global::System.Drawing.Point(488, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new global::System.Drawing.Size(490, 404);
            // 
            // lciPhone
            // 
            this.lciPhone.Control = this.gcPhone;
            resources.ApplyResources(this.lciPhone, "lciPhone");
            this.lciPhone.Location = new global::System.Drawing.Point(0, 0);
            this.lciPhone.Name = "lciPhone";
            this.lciPhone.Size = new global::System.Drawing.Size(466, 325);
            this.lciPhone.TextSize = new global::System.Drawing.Size(0, 0);
            this.lciPhone.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.sbPhoneDelete;
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Location = new global::System.Drawing.Point(390, 325);
            this.layoutControlItem12.MaxSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem12.MinSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem12.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem7, "emptySpaceItem7");
            this.emptySpaceItem7.Location = new global::System.Drawing.Point(0, 325);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new global::System.Drawing.Size(390, 34);
            this.emptySpaceItem7.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.sbPhoneAdd;
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.Location = new global::System.Drawing.Point(428, 325);
            this.layoutControlItem13.MaxSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem13.MinSize = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new global::System.Drawing.Size(38, 34);
            this.layoutControlItem13.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            resources.ApplyResources(this.layoutControlGroup7, "layoutControlGroup7");
            this.layoutControlGroup7.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup7.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new global::System.Drawing.Size(978, 404);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.gcPOs;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new global::System.Drawing.Size(978, 404);
            this.layoutControlItem8.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup10
            // 
            resources.ApplyResources(this.layoutControlGroup10, "layoutControlGroup10");
            this.layoutControlGroup10.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciROGrid});
            this.layoutControlGroup10.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Size = new global::System.Drawing.Size(978, 404);
            // 
            // lciROGrid
            // 
            this.lciROGrid.Control = this.gcROs;
            resources.ApplyResources(this.lciROGrid, "lciROGrid");
            this.lciROGrid.Location = new global::System.Drawing.Point(0, 0);
            this.lciROGrid.Name = "lciROGrid";
            this.lciROGrid.Size = new global::System.Drawing.Size(978, 404);
            this.lciROGrid.TextSize = new global::System.Drawing.Size(0, 0);
            this.lciROGrid.TextVisible = false;
            // 
            // layoutControlGroup11
            // 
            resources.ApplyResources(this.layoutControlGroup11, "layoutControlGroup11");
            this.layoutControlGroup11.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciReturnToVendors});
            this.layoutControlGroup11.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Size = new global::System.Drawing.Size(978, 404);
            // 
            // lciReturnToVendors
            // 
            this.lciReturnToVendors.Control = this.gcRTVs;
            resources.ApplyResources(this.lciReturnToVendors, "lciReturnToVendors");
            this.lciReturnToVendors.Location = new global::System.Drawing.Point(0, 0);
            this.lciReturnToVendors.Name = "lciReturnToVendors";
            this.lciReturnToVendors.Size = new global::System.Drawing.Size(978, 404);
            this.lciReturnToVendors.TextSize = new global::System.Drawing.Size(0, 0);
            this.lciReturnToVendors.TextVisible = false;
            // 
            // lcgEDI
            // 
            resources.ApplyResources(this.lcgEDI, "lcgEDI");
            this.lcgEDI.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup12});
            this.lcgEDI.Location = new global::System.Drawing.Point(0, 0);
            this.lcgEDI.Name = "lcgEDI";
            this.lcgEDI.Size = new global::System.Drawing.Size(978, 404);
            this.lcgEDI.Visibility = global::DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup12
            // 
            resources.ApplyResources(this.layoutControlGroup12, "layoutControlGroup12");
            this.layoutControlGroup12.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPhone1});
            this.layoutControlGroup12.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Size = new global::System.Drawing.Size(978, 404);
            // 
            // lciPhone1
            // 
            this.lciPhone1.Control = this.gridControl1;
            resources.ApplyResources(this.lciPhone1, "lciPhone1");
            this.lciPhone1.Location = new global::System.Drawing.Point(0, 0);
            this.lciPhone1.Name = "lciPhone1";
            this.lciPhone1.Size = new global::System.Drawing.Size(954, 359);
            this.lciPhone1.TextSize = new global::System.Drawing.Size(0, 0);
            this.lciPhone1.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            resources.ApplyResources(this.layoutControlGroup6, "layoutControlGroup6");
            this.layoutControlGroup6.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup6.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new global::System.Drawing.Size(978, 404);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.memoEdit1;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new global::System.Drawing.Size(978, 404);
            this.layoutControlItem7.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new global::System.Drawing.Point(501, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new global::System.Drawing.Size(501, 24);
            this.emptySpaceItem3.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new global::System.Drawing.Point(501, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new global::System.Drawing.Size(501, 24);
            this.emptySpaceItem4.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
            this.emptySpaceItem5.Location = new global::System.Drawing.Point(501, 48);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new global::System.Drawing.Size(501, 24);
            this.emptySpaceItem5.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.txtCloudVendorCode;
            resources.ApplyResources(this.layoutControlItem31, "layoutControlItem31");
            this.layoutControlItem31.Location = new global::System.Drawing.Point(416, 0);
            this.layoutControlItem31.MinSize = new global::System.Drawing.Size(205, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new global::System.Drawing.Size(246, 24);
            this.layoutControlItem31.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.txtLinearInch;
            resources.ApplyResources(this.layoutControlItem30, "layoutControlItem30");
            this.layoutControlItem30.Location = new global::System.Drawing.Point(241, 0);
            this.layoutControlItem30.MaxSize = new global::System.Drawing.Size(175, 24);
            this.layoutControlItem30.MinSize = new global::System.Drawing.Size(175, 24);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new global::System.Drawing.Size(175, 24);
            this.layoutControlItem30.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.TextAlignMode = global::DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem30.TextSize = new global::System.Drawing.Size(100, 13);
            this.layoutControlItem30.TextToControlDistance = 1;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new global::System.Drawing.Point(224, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new global::System.Drawing.Size(543, 24);
            this.emptySpaceItem1.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new global::System.Drawing.Point(662, 0);
            this.emptySpaceItem2.MinSize = new global::System.Drawing.Size(104, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new global::System.Drawing.Size(104, 24);
            this.emptySpaceItem2.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // lciBigCheckEnabled
            // 
            this.lciBigCheckEnabled.Control = this.chkSendDataToBig;
            this.lciBigCheckEnabled.Location = new global::System.Drawing.Point(872, 0);
            this.lciBigCheckEnabled.Name = "lciBigCheckEnabled";
            this.lciBigCheckEnabled.Size = new global::System.Drawing.Size(154, 24);
            this.lciBigCheckEnabled.TextSize = new global::System.Drawing.Size(0, 0);
            this.lciBigCheckEnabled.TextVisible = false;
            // 
            // lciBigVendorCode
            // 
            this.lciBigVendorCode.Control = this.textEdit6;
            this.lciBigVendorCode.Location = new global::System.Drawing.Point(767, 24);
            this.lciBigVendorCode.Name = "lciBigVendorCode";
            this.lciBigVendorCode.Size = new global::System.Drawing.Size(259, 24);
            resources.ApplyResources(this.lciBigVendorCode, "lciBigVendorCode");
            this.lciBigVendorCode.TextSize = new global::System.Drawing.Size(92, 13);
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = global::DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // chkShopify
            // 
            this.chkShopify.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.xpCVendor, "SendToShopify", true));
            resources.ApplyResources(this.chkShopify, "chkShopify");
            this.chkShopify.Name = "chkShopify";
            this.chkShopify.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.chkShopify.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkShopify;
            this.layoutControlItem9.Location = new global::System.Drawing.Point(766, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new global::System.Drawing.Size(106, 24);
            this.layoutControlItem9.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // VendorDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProductDetailViewConvertedLayout);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((global::System.Drawing.Icon)(resources.GetObject("VendorDetailView.IconOptions.Icon")));
            this.Name = "VendorDetailView";
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCVendor)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ProductDetailViewConvertedLayout)).EndInit();
            this.ProductDetailViewConvertedLayout.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkSendDataToBig.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtCloudVendorCode.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcRTVs)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvRTVs)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcROs)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvROs)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtLinearInch.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcAddress)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvAddress)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemObjLookupEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCPhoneType)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCAddressType)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCState)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xpCCity)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcPhone)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvPhones)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemObjLookupEdit4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcPOs)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvPOs)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemObjLookupEdit2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciPhone)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciROGrid)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciReturnToVendors)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcgEDI)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciPhone1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciBigCheckEnabled)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lciBigVendorCode)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkShopify.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion
    }
}
