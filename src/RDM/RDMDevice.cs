/*
 * Keeps one RDM device's UID together with at most one parameter-data object per concrete type.
 * UpdateParameters either replaces the stored entry of the same runtime type or appends a new one,
 * and ToString reports the UID and the entry count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RDM
{
    public class RDMDevice
    {
        private UID _UID;
        private List<IParameterData> _Parameters;
        public UID UID { get { return _UID; } }
        public ReadOnlyCollection<IParameterData> Parameters { get { return _Parameters.AsReadOnly(); } }

        public RDMDevice(UID UIDIn)
        {
            _UID = UIDIn;
            _Parameters = new List<IParameterData>();
        }

        public void UpdateParameters(IParameterData Parameter)
        {
            Boolean Found = false;
            for (int ctr = 0; ctr < _Parameters.Count; ctr++)
            {
                // Matching is by exact runtime type, not by ParameterID, so a later NACK for any
                // parameter replaces an earlier NACK.
                if (_Parameters[ctr].GetType() == Parameter.GetType())
                {
                    Found = true;
                    _Parameters[ctr] = Parameter;
                }
            }
            if (!Found)
            {
                _Parameters.Add(Parameter);
            }
        }

        public override string ToString()
        {
            return "RDM Device: " + UID + " (" + _Parameters.Count + ")";
        }
    }
}
