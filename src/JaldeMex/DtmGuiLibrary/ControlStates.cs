using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace JaldeMex.DtmGuiLibrary
{
    public enum ControlState
    {
        Valid,
        Invalid,
        Enabled,
        Error,
        Undefined,
        Parameter_Uneditable
    }

    public enum ParameterDataState
    {
        Initializing,
        NoAccess,
        Undefined,
        ParameterData_Invalid
    }

    public enum ToolTipState
    {
        Default,
        DeviceFaultStatus,
        Tooltip_None
    }

    public enum ValueState
    {
        Value_Invalid
    }

    /// <summary>
    /// States and message that an OnControlEvent handler puts on its control.
    /// </summary>
    public class StatesOverride
    {
        public StatesOverride(ControlState controlState, ValueState valueState, ToolTipState toolTipState,
            ParameterDataState parameterDataState, string message)
        {
            ControlState = controlState;
            ValueState = valueState;
            ToolTipState = toolTipState;
            ParameterDataState = parameterDataState;
            Message = message;
        }

        public ControlState ControlState { get; private set; }
        public ValueState ValueState { get; private set; }
        public ToolTipState ToolTipState { get; private set; }
        public ParameterDataState ParameterDataState { get; private set; }
        public string Message { get; private set; }
    }

    /// <summary>
    /// Raised by a data control when its value was updated.
    /// </summary>
    public class DtmEventArg : EventArgs
    {
        public DtmEventArg(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public bool IsUpdateValue()
        {
            return true;
        }
    }

    public delegate StatesOverride DtmControlEventHandler(object sender, EventArgs e);

    /// <summary>
    /// A further parameter of a data control, bound to its sub-control with the same DscId.
    /// </summary>
    public class MultiParameterId
    {
        public string ParameterId { get; set; }
        public string DscId { get; set; }
    }

    /// <summary>
    /// Designer editor of a parameter id: plain text.
    /// </summary>
    public class PropertyEditorParameterId : UITypeEditor
    {
    }

    public class ToolTipHelper
    {
        private readonly ToolTip toolTip = new ToolTip();

        public void AddToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }
    }

    /// <summary>
    /// Status icon of a data control: a coloured mark for its control state.
    /// </summary>
    public class dci : Control, ISupportInitialize
    {
        private ControlState controlState = ControlState.Undefined;

        public dci()
        {
            Size = new Size(16, 16);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ControlState ControlState
        {
            get { return controlState; }
            set
            {
                controlState = value;
                Invalidate();
            }
        }

        public ErrorItem ErrorItem { get; set; }
        public ParameterDataState ParameterDataState { get; set; }
        public ToolTipState ToolTipState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color;
            switch (controlState)
            {
                case ControlState.Invalid:
                case ControlState.Error:
                case ControlState.Parameter_Uneditable:
                    color = Color.Red;
                    break;
                case ControlState.Valid:
                case ControlState.Enabled:
                    color = Color.LimeGreen;
                    break;
                default:
                    color = Color.Silver;
                    break;
            }
            int side = Math.Min(Width, Height) - 4;
            using (var brush = new SolidBrush(color))
            {
                e.Graphics.FillEllipse(brush, 2, 2, side, side);
            }
        }
    }

    /// <summary>
    /// Base of the filters a data control takes as CustomFilter: each may replace the
    /// enumeration offered, convert between parameter value and shown text, and refuse keys.
    /// </summary>
    public class DataFilter : Component
    {
        public virtual void FilterEnumeration(ref string[] values, ref string[] texts)
        {
        }

        public virtual string ToControl(string value)
        {
            return value;
        }

        public virtual string FromControl(string text)
        {
            return text;
        }

        public virtual bool IsValidChar(char c)
        {
            return true;
        }
    }

    /// <summary>
    /// Lets digits only be typed.
    /// </summary>
    public class DataFilterNumber : DataFilter
    {
        public override bool IsValidChar(char c)
        {
            return char.IsDigit(c) || char.IsControl(c);
        }
    }
}
