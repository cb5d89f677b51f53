/*
 * Holds the editable state of one invoice rule for a form: its trigger, name, code, active flag
 * and an ordered list of condition rows, all raising change notifications for binding.
 * MapFromInvoiceRule loads a stored rule into this state, and MapToInvoiceRule writes it back,
 * deleting, creating and updating the rule's conditions. Add, remove and move operations change
 * condition Sequence values and then call ReSequenceConditions, which renumbers them from zero and
 * recomputes the move and remove button flags. Changing SelectedCondition also recomputes those
 * flags. Each condition row owns a parameters object and passes its changes on as DescriptiveText
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Services.Rules.Invoices;

namespace Galtefen.JSMS.Application.TabControls.SystemTab.Rules;

/// <summary>
/// View model for the rule form. The Conditions order is defined by each row's Sequence, not by its
/// position in the list.
/// </summary>
public class InvoiceRuleDetailForm_ViewModel : INotifyPropertyChanged
{
    private int _triggerId;
    private string _name;
    private string _code;
    private bool _isActive;
    private BindingList<InvoiceRuleDetailForm_ViewModel_Conditions> _conditions = new BindingList<InvoiceRuleDetailForm_ViewModel_Conditions>();
    private InvoiceRuleDetailForm_ViewModel_Conditions _selectedCondition;
    private bool _selectedConditionCanMoveUp;
    private bool _selectedConditionCanMoveDown;
    private bool _removeConditionButtonVisible;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Add a new condition.
    /// </summary>
    internal void AddCondition(int conditionTypeId)
    {
        // An unknown condition type id leaves the list and the selection unchanged.
        var conditionType = InvoiceRuleConditionTypeDefinition.GetTypeWithId(conditionTypeId);
        if (conditionType == null)
        {
            // Unknown condition type.
            return;
        }

        // The very large sequence places the new row after every existing one until
        // ReSequenceConditions renumbers it. With existing sequences 0, 1 and 2, the new row first
        // gets 9999999 and then becomes 3.
        var newCondition = new InvoiceRuleDetailForm_ViewModel_Conditions(conditionTypeId, 9999999);
        Conditions.Add(newCondition);
        ReSequenceConditions();
        // Selecting after resequencing lets the SelectedCondition setter compute the button flags
        // from the final numbering.
        SelectedCondition = newCondition;
    }

    internal void RemoveSelectedCondition()
    {
        if (SelectedCondition == null)
        {
            return;
        }
        
        Conditions.Remove(SelectedCondition);
        // The selection is cleared before resequencing, so UpdateSequenceButtonVisibility takes
        // its null branch and turns all three flags off.
        SelectedCondition = null;

        ReSequenceConditions();
    }

    internal void MoveSelectedConditionUp()
    {
        if (SelectedCondition == null)
        {
            return;
        }

        // Finds the nearest row with a lower sequence. With sequences 0, 1 and 2 and row 2
        // selected, it picks row 1, and the swap leaves the selected row at 1 and the other row at
        // 2.
        var conditionToSwap =
            Conditions
                .Where(c => c.Sequence < SelectedCondition.Sequence)
                .OrderByDescending(c => c.Sequence)
                .FirstOrDefault();
        // The selected row is already first, so nothing moves.
        if (conditionToSwap == null)
        {
            return;
        }

        var seq = conditionToSwap.Sequence;
        conditionToSwap.Sequence = SelectedCondition.Sequence;
        SelectedCondition.Sequence = seq;

        // Renumbering keeps the selection, so the move flags are recomputed for its new position.
        ReSequenceConditions();
    }

    internal void MoveSelectedConditionDown()
    {
        if (SelectedCondition == null)
        {
            return;
        }

        // The mirror of the upward move: it picks the nearest row with a higher sequence.
        var conditionToSwap =
            Conditions
                .Where(c => c.Sequence > SelectedCondition.Sequence)
                .OrderBy(c => c.Sequence)
                .FirstOrDefault();
        if (conditionToSwap == null)
        {
            return;
        }

        var seq = conditionToSwap.Sequence;
        conditionToSwap.Sequence = SelectedCondition.Sequence;
        SelectedCondition.Sequence = seq;

        ReSequenceConditions();
    }

    internal void ReSequenceConditions()
    {
        int seq = 0;
        // ToArray takes a snapshot of the sorted order before any Sequence is changed. Gaps are
        // closed, so sequences 0, 2 and 9999999 become 0, 1 and 2.
        foreach (var condition in Conditions.OrderBy(c => c.Sequence).ToArray())
        {
            condition.Sequence = seq;
            seq++;
        }

        UpdateSequenceButtonVisibility();
    }

    internal void UpdateSequenceButtonVisibility()
    {
        if (SelectedCondition != null)
        {
            // Up is allowed only if some row has a lower sequence, and down only if some row has a
            // higher one. With one row, both flags are false.
            SelectedCondition_CanMoveUp = Conditions.Any(c => c.Sequence < SelectedCondition.Sequence);
            SelectedCondition_CanMoveDown = Conditions.Any(c => c.Sequence > SelectedCondition.Sequence);
            RemoveConditionButton_Visible = true;
        }
        else
        {
            SelectedCondition_CanMoveUp = false;
            SelectedCondition_CanMoveDown = false;
            RemoveConditionButton_Visible = false;
        }
    }

    public void MapFromInvoiceRule(InvoiceRule rule)
    {
        TriggerId = rule.TriggerTypeId;
        Name = rule.Name;
        IsActive = rule.IsActive;
        Code = rule.Code;
        // Assigns the backing field directly, so this line raises no Conditions change
        // notification. Each stored condition becomes a row that keeps its id.
        _conditions = new BindingList<InvoiceRuleDetailForm_ViewModel_Conditions>(rule.Conditions.Select(c => new InvoiceRuleDetailForm_ViewModel_Conditions(c)).ToList());
    }

    public void MapToInvoiceRule(InvoiceRule rule)
    {
        rule.TriggerTypeId = _triggerId;
        rule.Name = Name;
        rule.IsActive = IsActive;
        rule.Code = Code;

        // Remove any old conditions that no longer exist in our local conditions list.
        var conditionsToDelete = rule.Conditions.ToArray();
        // Works on the array snapshot, so deleting a condition does not change the collection
        // being looped over. A stored condition is kept only if some row carries its id.
        foreach (var irc in conditionsToDelete)
        {
            if (!Conditions.Any(c => c.Id == irc.id))
            {
                irc.Delete();
            }
        }

        // Add any new conditions and update existing conditions in our local conditions list.
        foreach (var conditionVm in Conditions)
        {
            // Rows created by AddCondition keep Id -1, so for them this lookup normally finds
            // nothing, and a new condition is created in the rule's session and attached to the
            // rule.
            var irc = rule.Conditions.FirstOrDefault(c => c.id == conditionVm.Id);
            if (irc == null)
            {
                irc = new InvoiceRuleCondition(rule.Session);
                irc.InvoiceRule = rule;
                rule.Conditions.Add(irc);
            }

            // Sequence, type and parameters are copied onto both new and existing conditions, so
            // reordering and parameter edits in the form reach the stored rule.
            irc.Sequence = conditionVm.Sequence;
            irc.ConditionTypeId = conditionVm.ConditionTypeId;
            irc.SetParametersObject(conditionVm.ConditionParameters);
        }
    }

    /// <summary>
    /// Every setter below skips equal values, so binding receives a notification only on a real
    /// change.
    /// </summary>
    public int TriggerId
    {
        get => _triggerId;
        set
        {
            if (value == _triggerId)
            {
                return;
            }

            _triggerId = value;
            OnPropertyChanged();
        }
    }

    public string Name
    {
        get => _name;
        set
        {
            if (value == _name)
            {
                return;
            }

            _name = value;
            OnPropertyChanged();
        }
    }

    public string Code
    {
        get => _code;
        set
        {
            if (value == _code)
            {
                return;
            }

            _code = value;
            OnPropertyChanged();
        }
    }

    public bool IsActive
    {
        get => _isActive;
        set
        {
            if (value == _isActive)
            {
                return;
            }

            _isActive = value;
            OnPropertyChanged();
        }
    }

    public BindingList<InvoiceRuleDetailForm_ViewModel_Conditions> Conditions
    {
        get => _conditions;
        set
        {
            if (Equals(value, _conditions))
            {
                return;
            }

            _conditions = value;
            OnPropertyChanged();
        }
    }

    public InvoiceRuleDetailForm_ViewModel_Conditions SelectedCondition
    {
        get => _selectedCondition;
        set
        {
            if (Equals(value, _selectedCondition))
            {
                return;
            }

            _selectedCondition = value;
            OnPropertyChanged();
            // SelectedCondition_Parameters is computed from the selection, so it has to be
            // announced separately for a bound parameter editor to refresh.
            OnPropertyChanged(nameof(SelectedCondition_Parameters));
            UpdateSequenceButtonVisibility();
        }
    }

    public object SelectedCondition_Parameters
    {
        // Null when nothing is selected or when the selected condition type has no parameters.
        get { return _selectedCondition?.ConditionParameters;  }
    }

    public bool SelectedCondition_CanMoveUp
    {
        get => _selectedConditionCanMoveUp;
        set
        {
            if (value == _selectedConditionCanMoveUp)
            {
                return;
            }

            _selectedConditionCanMoveUp = value;
            OnPropertyChanged();
        }
    }

    public bool SelectedCondition_CanMoveDown
    {
        get => _selectedConditionCanMoveDown;
        set
        {
            if (value == _selectedConditionCanMoveDown)
            {
                return;
            }

            _selectedConditionCanMoveDown = value;
            OnPropertyChanged();
        }
    }

    public bool RemoveConditionButton_Visible
    {
        get => _removeConditionButtonVisible;
        set
        {
            if (value == _removeConditionButtonVisible)
            {
                return;
            }

            _removeConditionButtonVisible = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The trigger choices offered to the form, read straight from the static definitions.
    /// </summary>
    public IEnumerable<InvoiceRuleTriggerTypeDefinition> TriggerDefinitions => InvoiceRuleTriggerTypeDefinition.Definitions;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

/// <summary>
/// One condition row of the form. It links a stored condition id, a condition type, a sequence and
/// a parameters object.
/// </summary>
public class InvoiceRuleDetailForm_ViewModel_Conditions : INotifyPropertyChanged
{
    private int _sequence = 0;
    private int _conditionTypeId;
    private IInvoiceRuleConditionParameters _conditionParameters;
    /// <summary>
    /// -1 marks a row that was not loaded from a stored condition. MapToInvoiceRule relies on this
    /// to create new conditions.
    /// </summary>
    private int _id = -1;

    /// <summary>
    /// Loads from a stored condition. If the stored parameters object is null, a default one is
    /// created for the condition type.
    /// </summary>
    internal InvoiceRuleDetailForm_ViewModel_Conditions(InvoiceRuleCondition irc)
    {
        _id = irc.id;
        ConditionTypeId = irc.ConditionTypeId;
        Sequence = irc.Sequence;
        ConditionParameters = irc.GetParametersObject();
        VerifyParametersCreated();
    }

    /// <summary>
    /// Used for new rows. Parameters start out as a fresh default instance when the type defines
    /// one.
    /// </summary>
    internal InvoiceRuleDetailForm_ViewModel_Conditions(int conditionTypeId, int sequence)
    {
        ConditionTypeId = conditionTypeId;
        Sequence = sequence;
        VerifyParametersCreated();
    }

    internal int Id
    {
        get => _id;
        set => _id = value;
    }

    public int Sequence
    {
        get => _sequence;
        set
        {
            if (value == _sequence)
            {
                return;
            }

            _sequence = value;
            OnPropertyChanged();
        }
    }

    public int ConditionTypeId
    {
        get => _conditionTypeId;
        set
        {
            if (value == _conditionTypeId)
            {
                return;
            }

            _conditionTypeId = value;
            OnPropertyChanged();
        }
    }

    public IInvoiceRuleConditionParameters ConditionParameters
    {
        get => _conditionParameters;
        set
        {
            if (Equals(value, _conditionParameters))
            {
                return;
            }

            // The handler is removed from the old object before the new one is hooked, so a
            // replaced parameters object no longer raises DescriptiveText changes for this row.
            if (_conditionParameters != null)
            {
                _conditionParameters.PropertyChanged -= Value_PropertyChanged;
            }

            _conditionParameters = value;

            if (_conditionParameters != null)
            {
                _conditionParameters.PropertyChanged += Value_PropertyChanged;
            }

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Any parameter change, whatever the property, is passed on as a DescriptiveText change,
    /// because that text is read from the parameters.
    /// </summary>
    private void Value_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        OnPropertyChanged(nameof(DescriptiveText));
    }

    public string DescriptiveText => _conditionParameters?.DescriptiveText;

    private void VerifyParametersCreated()
    {
        if (ConditionParameters != null)
        {
            // Already created.
            return;
        }

        // Only condition types that declare a parameter type get an instance, which is built
        // through its parameterless constructor. Other types keep null parameters.
        if (InvoiceRuleConditionTypeDefinition.GetTypeWithId(ConditionTypeId).ParameterType != null)
        {
            ConditionParameters =
                (IInvoiceRuleConditionParameters) Activator.CreateInstance(
                    InvoiceRuleConditionTypeDefinition.GetTypeWithId(ConditionTypeId).ParameterType);
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
