using System;
using System.Collections.Generic;
using System.Xml;
using ISFDTTEMPLATE4Lib;

namespace JaldeMex.DtmGuiLibrary
{
    /// <summary>
    /// The reason a parameter could not be had.
    /// </summary>
    public class ErrorItem
    {
        public ErrorItem(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// One DTM parameter: the value being edited beside the last applied one, its label,
    /// enumeration and access.
    /// </summary>
    public class ParameterData
    {
        private string value;
        private string lastValue;

        internal ParameterData(string parameterId)
        {
            ParameterID = parameterId;
        }

        public string ParameterID { get; private set; }

        internal string Label { get; private set; }
        internal bool IsReadOnly { get; private set; }
        internal string[] EnumValues { get; private set; }
        internal string[] EnumTexts { get; private set; }

        internal bool IsChanged
        {
            get { return value != lastValue; }
        }

        /// <summary>Raised whenever the value changes.</summary>
        internal event EventHandler ValueChanged;

        public string GetControlString()
        {
            return value;
        }

        public string GetLastValueString()
        {
            return lastValue;
        }

        public string GetLabel()
        {
            return Label;
        }

        /// <summary>
        /// Sets the value being edited; an unchanged value updates nothing.
        /// </summary>
        public void SetControlString(string newValue)
        {
            if (newValue == value)
            {
                return;
            }
            value = newValue;
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        internal void Load(XmlElement element)
        {
            Label = element.GetAttribute("label");
            IsReadOnly = element.GetAttribute("access") == "Read";
            var values = new List<string>();
            var texts = new List<string>();
            foreach (XmlElement entry in element.GetElementsByTagName("Enum"))
            {
                values.Add(entry.GetAttribute("value"));
                texts.Add(entry.GetAttribute("text"));
            }
            EnumValues = values.ToArray();
            EnumTexts = texts.ToArray();
            string read = element.GetAttribute("value");
            bool pending = IsChanged;
            lastValue = read;
            if (!pending)
            {
                SetControlString(read);
            }
        }

        internal void Commit()
        {
            lastValue = value;
        }
    }

    /// <summary>
    /// Reads the parameters from the DTM and commits the changed ones to it.
    /// </summary>
    public class DataManagement
    {
        private readonly IisFdtParameterHandler4 handler;
        private readonly Dictionary<string, ParameterData> parameters = new Dictionary<string, ParameterData>();

        public DataManagement(object dtm)
        {
            handler = dtm as IisFdtParameterHandler4;
        }

        /// <summary>
        /// Gives the parameter, read again from the DTM while it holds no pending change; returns
        /// null, or an ErrorItem when the DTM does not know the id.
        /// </summary>
        public ErrorItem GetParameterData(string parameterId, out ParameterData parameterData)
        {
            parameterData = null;
            string info = handler == null || parameterId == null ? null : handler.GetParameterInfo(parameterId);
            if (info == null)
            {
                return new ErrorItem("Parameter " + parameterId + " is not available");
            }
            if (!parameters.TryGetValue(parameterId, out parameterData))
            {
                parameterData = new ParameterData(parameterId);
                parameters.Add(parameterId, parameterData);
            }
            var document = new XmlDocument();
            document.LoadXml(info);
            parameterData.Load(document.DocumentElement);
            return null;
        }

        public IEnumerable<ParameterData> GetChangedParameterData()
        {
            var changed = new List<ParameterData>();
            foreach (ParameterData parameterData in parameters.Values)
            {
                if (parameterData.IsChanged)
                {
                    changed.Add(parameterData);
                }
            }
            return changed;
        }

        /// <summary>Writes every changed parameter to the DTM.</summary>
        public void ApplyChanges()
        {
            foreach (ParameterData parameterData in GetChangedParameterData())
            {
                handler.SetParameterValue(parameterData.ParameterID, parameterData.GetControlString());
                parameterData.Commit();
            }
        }

        /// <summary>Puts every changed parameter back to its last applied value.</summary>
        public void CancelChanges()
        {
            foreach (ParameterData parameterData in GetChangedParameterData())
            {
                parameterData.SetControlString(parameterData.GetLastValueString());
            }
        }
    }
}
