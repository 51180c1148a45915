/*
 * Each data control is bound by its screen through Bind, which stores the DataManagement and runs
 * Rebind. Rebind runs again whenever ParameterId, CustomFilter or the MultiParameterId list
 * change. It fetches the main parameter and moves the ValueChanged subscription to it, then hands
 * each IDsc sub-control its parameter and filter. After that it refreshes texts and the status
 * icon and, once the control has loaded, raises OnControlEvent. Every later value change repeats
 * UpdateValue and the event. Handlers may return a StatesOverride that sets the icon states, the
 * tooltip and whether the sub-controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace JaldeMex.DtmGuiLibrary
{
    /// <summary>
    /// A sub-control of a data control that shows one parameter: the data control's own
    /// (DscId null) or the one of its MultiParameterId with the same DscId.
    /// </summary>
    internal interface IDsc
    {
        string DscId { get; }
        /// <summary>
        /// The parameter is null when none was found; sub-controls with a DscId always get a null
        /// filter.
        /// </summary>
        void Bind(ParameterData parameterData, DataFilter filter);
        void Refill();
    }

    /// <summary>
    /// Base of the data controls: bound by the screen to the parameter ParameterId, shows it,
    /// writes the user's edits back and raises OnControlEvent whenever the value changes.
    /// </summary>
    public class dc : UserControl
    {
        /// <summary>
        /// The parameter from the last Rebind; it is null before binding or when the DTM does not
        /// know ParameterId.
        /// </summary>
        protected ParameterData parameterData;
        protected ToolTipHelper toolTipHelper = new ToolTipHelper();
        private string parameterId;
        private DataFilter customFilter;
        private dci iconStatus;
        private MultiParameterId[] multiParameterIds = new MultiParameterId[0];
        private DataManagement dataManager;
        /// <summary>
        /// Restored as the tooltip whenever no handler returns a StatesOverride.
        /// </summary>
        private string tooltipText;
        /// <summary>
        /// Set in OnLoad; until then Rebind skips raising OnControlEvent.
        /// </summary>
        private bool loaded;

        public event DtmControlEventHandler OnControlEvent;

        [Category("Parameter Data")]
        [Editor(typeof(PropertyEditorParameterId), typeof(System.Drawing.Design.UITypeEditor))]
        public string ParameterId
        {
            get { return parameterId; }
            set
            {
                parameterId = value;
                // Before Bind has run, dataManager is null and Rebind returns at once.
                Rebind();
            }
        }

        public DataFilter CustomFilter
        {
            get { return customFilter; }
            set
            {
                customFilter = value;
                Rebind();
            }
        }

        public TimeSpan MonitoringRefreshTime { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public dci IconStatus
        {
            // Cached on first use: an icon placed in the control is searched for depth-first;
            // otherwise a new dci is created but never added to Controls.
            get { return iconStatus ?? (iconStatus = FindIcon(this) ?? new dci()); }
            set { iconStatus = value; }
        }

        /// <summary>The status icon that the designer placed in the control, if any.</summary>
        private static dci FindIcon(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                dci icon = child as dci ?? FindIcon(child);
                if (icon != null)
                {
                    return icon;
                }
            }
            return null;
        }

        /// <summary>True while the parameter is readable and writable.</summary>
        public static bool CalculateEnableForAccess(ParameterData data)
        {
            return data != null && !data.IsReadOnly;
        }

        public void SetParameterIds(MultiParameterId[] ids)
        {
            multiParameterIds = ids;
            Rebind();
        }

        internal void Bind(DataManagement manager)
        {
            dataManager = manager;
            Rebind();
        }

        /// <summary>Shows the parameter's state; the controls show its value.</summary>
        public virtual bool UpdateValue()
        {
            if (parameterData == null)
            {
                IconStatus.ControlState = ControlState.Error;
                IconStatus.ParameterDataState = ParameterDataState.NoAccess;
                return false;
            }
            IconStatus.ControlState = ControlState.Valid;
            IconStatus.ParameterDataState = ParameterDataState.Undefined;
            return true;
        }

        /// <summary>Refreshes the texts and entries taken from the parameter.</summary>
        public virtual void UpdateLanguage()
        {
            foreach (IDsc sub in SubControls(this))
            {
                sub.Refill();
            }
        }

        /// <summary>The parameter's label between prefix and postfix.</summary>
        protected string Caption(string prefix, string postfix)
        {
            return prefix + (parameterData == null ? string.Empty : parameterData.GetLabel()) + postfix;
        }

        public virtual void SetTooltipText(string text)
        {
            tooltipText = text;
            ShowTooltip(this, text);
        }

        /// <summary>The object handed to OnControlEvent as sender.</summary>
        protected virtual object EventSender
        {
            get { return this; }
        }

        /// <summary>Whether the user may change the value.</summary>
        protected virtual void SetEditable(bool editable)
        {
            foreach (Control control in Controls)
            {
                control.Enabled = editable;
            }
        }

        /// <summary>
        /// The first event is raised here because Rebind skipped it before loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loaded = true;
            RaiseControlEvent();
        }

        private void Rebind()
        {
            if (dataManager == null)
            {
                return;
            }
            // Unsubscribing first keeps exactly one subscription, even when GetParameterData
            // returns the same ParameterData object for the same id.
            if (parameterData != null)
            {
                parameterData.ValueChanged -= ParameterValueChanged;
            }
            // On error parameterData comes back null and the ErrorItem goes to the icon; success
            // stores null there.
            ErrorItem error = dataManager.GetParameterData(parameterId, out parameterData);
            IconStatus.ErrorItem = error;
            if (parameterData != null)
            {
                parameterData.ValueChanged += ParameterValueChanged;
            }
            foreach (IDsc sub in SubControls(this))
            {
                ParameterData data = parameterData;
                DataFilter filter = customFilter;
                // With no matching MultiParameterId the sub-control is bound to null. When several
                // entries match, the last one decides, since a failed lookup also sets data to
                // null.
                if (sub.DscId != null)
                {
                    data = null;
                    filter = null;
                    foreach (MultiParameterId id in multiParameterIds)
                    {
                        if (id.DscId == sub.DscId)
                        {
                            dataManager.GetParameterData(id.ParameterId, out data);
                        }
                    }
                }
                sub.Bind(data, filter);
            }
            // Refill runs after every sub-control is bound, so the texts come from the new
            // parameters.
            UpdateLanguage();
            UpdateValue();
            if (loaded)
            {
                RaiseControlEvent();
            }
        }

        /// <summary>
        /// Runs whenever SetControlString changes the value: a user edit, CancelChanges, or a
        /// reload by GetParameterData.
        /// </summary>
        private void ParameterValueChanged(object sender, EventArgs e)
        {
            UpdateValue();
            RaiseControlEvent();
        }

        private void RaiseControlEvent()
        {
            if (parameterData == null || OnControlEvent == null)
            {
                return;
            }
            StatesOverride states = null;
            var arg = new DtmEventArg(parameterData.GetControlString());
            // Each handler is called in turn and the last non-null StatesOverride wins. Example: A
            // returns X and B returns null, so X is applied.
            foreach (DtmControlEventHandler handler in OnControlEvent.GetInvocationList())
            {
                states = handler(EventSender, arg) ?? states;
            }
            if (states != null)
            {
                IconStatus.ControlState = states.ControlState;
                IconStatus.ParameterDataState = states.ParameterDataState;
                IconStatus.ToolTipState = states.ToolTipState;
                ShowTooltip(this, states.Message);
                // Only Parameter_Uneditable disables the direct child controls; any other state
                // enables them.
                SetEditable(states.ControlState != ControlState.Parameter_Uneditable);
            }
            else
            {
                ShowTooltip(this, tooltipText);
                SetEditable(true);
            }
        }

        /// <summary>
        /// The same text is set on the control and on every descendant.
        /// </summary>
        private void ShowTooltip(Control control, string text)
        {
            toolTipHelper.AddToolTip(control, text);
            foreach (Control child in control.Controls)
            {
                ShowTooltip(child, text);
            }
        }

        /// <summary>
        /// The search stops at each IDsc and at nested dc controls, so a nested data control's
        /// sub-controls are left to that control to bind.
        /// </summary>
        private static IEnumerable<IDsc> SubControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                var sub = child as IDsc;
                if (sub != null)
                {
                    yield return sub;
                }
                else if (!(child is dc))
                {
                    foreach (IDsc inner in SubControls(child))
                    {
                        yield return inner;
                    }
                }
            }
        }
    }
}
