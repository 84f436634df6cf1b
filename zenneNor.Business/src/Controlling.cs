using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Manual control of a device's outputs. The device's entry in the NVsIndex.Controlling file
    /// lists, besides the channels that are shown (entries with LMOIdx), the input network
    /// variables written here (entries with a Controls attribute): Controls="Activation" switches
    /// manual control on and off, Controls="nvoHvValue_n" forces that output. Both are written as
    /// SNVT_switch (value in 0.5 % steps, state).
    /// </summary>
    [Serializable]
    public class Controlling
    {
        #region Members

        private int _activationNVIndex = 0;
        private Dictionary<string, int> _actionNVIndexes = new Dictionary<string, int>();

        #endregion

        #region Constructors

        private Controlling()
        {
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// Reads the controlling input variables of the session's device from the index file.
        /// </summary>
        public static Controlling Create(object baseTechSession, XElement nvsIndexFile)
        {
            try
            {
                BaseLNSSession baseLNSSession = (BaseLNSSession)baseTechSession;
                Controlling controlling = new Controlling();

                IEnumerable<XElement> nvsIndexFileFragment = nvsIndexFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + baseLNSSession.ProgramID + "]"));
                foreach (XElement element in nvsIndexFileFragment.Elements().Where(k => k.Attribute("Controls") != null))
                {
                    if (element.Attribute("Controls").Value.Equals("Activation"))
                    {
                        controlling._activationNVIndex = Convert.ToInt32(element.Attribute("NVIdx").Value);
                    }
                    else
                    {
                        controlling._actionNVIndexes[element.Attribute("Controls").Value] = Convert.ToInt32(element.Attribute("NVIdx").Value);
                    }
                }

                if (controlling._activationNVIndex == 0)
                {
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("194", true, baseLNSSession.ProgramID));
                }

                return controlling;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "Controlling.Create");
            }
        }

        /// <summary>
        /// Encodes one button of a channel row: LonMark object index, stage index (0 = off),
        /// stage count of the channel (0 = single stage) and the output network variable.
        /// </summary>
        public static string ConvertToControllingAction(string objectIndex, string stageIndex, string stageCount, string channelNV)
        {
            return string.Join("|", objectIndex, stageIndex, stageCount, channelNV);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Switches manual control on or off and returns the state the device then holds.
        /// </summary>
        public bool SetActivationState(object baseTechSession, bool activate)
        {
            try
            {
                BaseLNSSession baseLNSSession = (BaseLNSSession)baseTechSession;
                baseLNSSession.SaveNetworkVariableValue(_activationNVIndex, new byte[] { (byte)(activate ? 200 : 0), (byte)(activate ? 1 : 0) });

                return IsActivated(baseLNSSession);
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "Controlling.SetActivationState");
            }
        }

        /// <summary>
        /// Forces the output named in the action (see ConvertToControllingAction) to the action's
        /// stage, as a share of the stage count. The output is written only while manual control
        /// is active on the device; the return value is that activation state.
        /// </summary>
        public bool SetControllingAction(object baseTechSession, string controllingAction, object businessObject)
        {
            try
            {
                BaseLNSSession baseLNSSession = (BaseLNSSession)baseTechSession;
                bool activated = IsActivated(baseLNSSession);

                if (activated)
                {
                    string[] action = controllingAction.Split('|');
                    int stageIndex = Convert.ToInt32(action[1]);
                    int stageCount = Math.Max(Convert.ToInt32(action[2]), 1);
                    int percent = Math.Min(stageIndex, stageCount) * 100 / stageCount;

                    baseLNSSession.SaveNetworkVariableValue(_actionNVIndexes[action[3]], new byte[] { (byte)(percent * 2), (byte)(stageIndex > 0 ? 1 : 0) });
                }

                return activated;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "Controlling.SetControllingAction");
            }
        }

        private bool IsActivated(BaseLNSSession baseLNSSession)
        {
            byte[] rawValue = baseLNSSession.GetNetworkVariableRawValue(_activationNVIndex);
            return (rawValue != null) && (rawValue.Length > 1) && rawValue[1].Equals((byte)1);
        }

        #endregion
    }
}
