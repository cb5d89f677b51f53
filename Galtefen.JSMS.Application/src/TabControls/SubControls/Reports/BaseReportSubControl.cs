/*
 * Base control that listens to an AsyncDataProvider. It shows a progress picture while data loads,
 * then hides it and passes the result to DataLoadingDone for subclasses. Setting DataProvider
 * unhooks any previous provider first. Both disposal paths set it to null, so the provider keeps
 * no handlers pointing at this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public partial class BaseReportSubControl : UserControl
    {
        private AsyncDataProvider _dataProvider;

        public BaseReportSubControl()
        {
            InitializeComponent();
            this.Disposed += new EventHandler(ControlDisposed);
        }

        private void ControlDisposed(object sender, EventArgs e)
        {
            DataProvider = null;
        }

        public AsyncDataProvider DataProvider
        {
            get { return _dataProvider; }
            // Assigning the same provider again removes and then re-adds the handlers, so each
            // event is still handled once.
            set
            {
                if (_dataProvider != null)
                {
                    _dataProvider.DataOperationStarting -= new EventHandler(DataOperationStarted);
                    _dataProvider.DataOperationEnded -= new EventHandler<DataOperationEventArgs>(DataOperationEnded);
                }
                _dataProvider = value;
                if (_dataProvider != null)
                {
                    _dataProvider.DataOperationStarting += new EventHandler(DataOperationStarted);
                    _dataProvider.DataOperationEnded += new EventHandler<DataOperationEventArgs>(DataOperationEnded);
                }
            }
        }

        /// <summary>
        /// The provider posts DataOperationEnded through the synchronization context it captured
        /// when it was created. The progress picture is hidden before subclasses get the data.
        /// </summary>
        protected virtual void DataOperationEnded(object sender, DataOperationEventArgs dataOperationEventArgs)
        {
            this.pboxProgress.Visible = false;
            this.pboxProgress.SendToBack();
            DataLoadingDone(dataOperationEventArgs.Data);
        }

        protected virtual void DataOperationStarted(object sender, EventArgs e)
        {
            DataLoading();
        }

        public virtual void DataLoading()
        {
            if (pnlHeader.Visible)
            {
                // Places the picture 6 pixels from the right edge and below the header. For
                // example, with a width of 400, a picture width of 32 and a header height of 40,
                // it lands at (362, 46).
                pboxProgress.Location = new Point(this.Width - (pboxProgress.Width + 6), 6 + pnlHeader.Height);
            }
            else
            {
                pboxProgress.Location = new Point(this.Width - (pboxProgress.Width + 6), 6);
            }
            this.pboxProgress.Visible = true;
            this.pboxProgress.BringToFront();
        }

        /// <summary>
        /// Empty hook. The data is whatever the RunDataOperation handler stored in the event args,
        /// and it may be null.
        /// </summary>
        public virtual void DataLoadingDone(object data)
        {
        }

        /// <summary>
        /// Hides Dispose rather than overriding it; the provider is also detached when the
        /// control is disposed through the base path.
        /// </summary>
        public new void Dispose()
        {
            DataProvider = null;
            base.Dispose();
        }
    }
}
