/*
 * Shows or hides the configuration rows for the HVAC outputs Y3 and Y4 and fills their
 * sub-controls from a CylenorDL110MRConfigurationBusiness object. BindY3 and BindY4 follow the
 * same steps: check that the output type field is available, then walk three output types
 * (contactor, fan with contactor, 6W valve). For each type they pass a match flag to two table
 * rows and, when the type matches and the needed field is available, call that type's BindData.
 * Values go in as strings with the field name that identifies each one. Y3 reads fields numbered
 * 7, 27 and 47, while Y4 reads 8, 28 and 48.
 */
using System;
using zenneNor.Business;
using System.Web.UI.WebControls;

namespace zenneNor
{
    public partial class CylenorDL110MRConfiguration : System.Web.UI.UserControl
    {


        #region #if PARAM_FUNKTION_HvacOutConfig

        /// <summary>
        /// Only the 6W-valve control receives setDefaultValues; the contactor and fan controls are
        /// bound the same way whatever its value.
        /// </summary>
        private void BindY3(CylenorDL110MRConfigurationBusiness currentBO, bool setDefaultValues)
        {
          // When the output type is not available the method returns without touching any row, so
          // rows 63 to 68 keep whatever state they had before.
          if (currentBO.UCPThvacOutConfig_Output_Type7_IsAvailable)
          {
            // Y3
            bool ariIsActive;

            // Y3 Contactor specific Section
            ariIsActive = currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT));
            // Every row pair is called whether or not its type matches, so rows of the other types
            // are passed false rather than being left as they were.
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig63, ariIsActive);
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig64, ariIsActive);
            // The rows can be passed true while the control stays unbound, when the type matches
            // but IO_Spec7 is not available.
            if (ariIsActive && currentBO.UCPThvacOutConfig_IO_Spec7_IsAvailable)
            {
              // The arguments are the IO spec, Item27 with its field name, Item27's null value,
              // Item47 with its field name, and the IO range.
              this.ucHvacContY3.BindData(currentBO.UCPThvacOutConfig_IO_Spec7.ToString(),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item27), "UCPThvacOutConfig_Item27",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item27_NullValue),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item47), "UCPThvacOutConfig_Item47",
                                         currentBO.UCPThvacOutConfig_IO_Range7.ToString());
            }

            // Y3  Fan with contractor specific Section
            ariIsActive = currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT));
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig65, ariIsActive);
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig66, ariIsActive);
            // This section checks Item47's availability instead of IO_Spec7, because the fan
            // control does not take the IO spec.
            if (ariIsActive && currentBO.UCPThvacOutConfig_Item47_IsAvailable)
            {
              // The order is reversed from the contactor call: Item47 comes first with its null
              // value, and Item27 follows without one.
              this.ucHvacFanContY3.BindData(Convert.ToString(currentBO.UCPThvacOutConfig_Item47), "UCPThvacOutConfig_Item47",
                                            Convert.ToString(currentBO.UCPThvacOutConfig_Item47_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item27), "UCPThvacOutConfig_Item27",
                                            currentBO.UCPThvacOutConfig_IO_Range7.ToString());
            }

            // Y3 6W-Valve Section
            ariIsActive = currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W));
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig67, ariIsActive);
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig68, ariIsActive);
            // This uses the same IO_Spec7 guard as the contactor section.
            if (ariIsActive && currentBO.UCPThvacOutConfig_IO_Spec7_IsAvailable)
            {
              // Besides the contactor arguments, this passes the minimum and maximum positions of
              // the two sequences, each with its field name, and the setDefaultValues flag.
              this.ucHvac6WY3.BindData(currentBO.UCPThvacOutConfig_IO_Spec7.ToString(),
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Item27), "UCPThvacOutConfig_Item27",
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Item27_NullValue),
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Item47), "UCPThvacOutConfig_Item47",
                                       currentBO.UCPThvacOutConfig_IO_Range7.ToString(),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MinPos7), "UCPThvacOutConfig_Seq1MinPos7",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MaxPos7), "UCPThvacOutConfig_Seq1MaxPos7",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MinPos7), "UCPThvacOutConfig_Seq2MinPos7",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MaxPos7), "UCPThvacOutConfig_Seq2MaxPos7",
                                        setDefaultValues);
            }
          }
        }

        /// <summary>
        /// This mirrors BindY3 using index 8, items 28 and 48, rows 73 to 78 and the Y4 controls; a
        /// change to one method usually needs the same change in the other.
        /// </summary>
        private void BindY4(CylenorDL110MRConfigurationBusiness currentBO, bool setDefaultValues)
        {
          if (currentBO.UCPThvacOutConfig_Output_Type8_IsAvailable)
          {
            // Y4
            bool ariIsActive;

            // Y4 Contactor specific Section
            ariIsActive = currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT));
            // As for Y3, all six rows get a flag on every call, so only the pair whose type
            // matches Output_Type8 can be passed true.
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig73, ariIsActive);
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig74, ariIsActive);
            if (ariIsActive && currentBO.UCPThvacOutConfig_IO_Spec8_IsAvailable)
            {
              this.ucHvacContY4.BindData(currentBO.UCPThvacOutConfig_IO_Spec8.ToString(),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item28), "UCPThvacOutConfig_Item28",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item28_NullValue),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item48), "UCPThvacOutConfig_Item48",
                                         currentBO.UCPThvacOutConfig_IO_Range8.ToString());
            }

            // Y4 Fan with contractor specific Section
            ariIsActive = currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT));
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig75, ariIsActive);
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig76, ariIsActive);
            // The fan section is guarded by Item48's availability, not by IO_Spec8.
            if (ariIsActive && currentBO.UCPThvacOutConfig_Item48_IsAvailable)
            {
              this.ucHvacFanContY4.BindData(Convert.ToString(currentBO.UCPThvacOutConfig_Item48), "UCPThvacOutConfig_Item48",
                                            Convert.ToString(currentBO.UCPThvacOutConfig_Item48_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item28), "UCPThvacOutConfig_Item28",
                                            currentBO.UCPThvacOutConfig_IO_Range8.ToString());
            }

            // Y4 6W-Valve Section
            ariIsActive = currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W));
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig77, ariIsActive);
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig78, ariIsActive);
            if (ariIsActive && currentBO.UCPThvacOutConfig_IO_Spec8_IsAvailable)
            {
              // The field names passed here must match the Y4 properties the values are read from,
              // such as Seq1MinPos8 for that position.
              this.ucHvac6WY4.BindData(currentBO.UCPThvacOutConfig_IO_Spec8.ToString(),
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Item28), "UCPThvacOutConfig_Item28",
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Item28_NullValue),
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Item48), "UCPThvacOutConfig_Item48",
                                       currentBO.UCPThvacOutConfig_IO_Range8.ToString(),
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MinPos8), "UCPThvacOutConfig_Seq1MinPos8",
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MaxPos8), "UCPThvacOutConfig_Seq1MaxPos8",
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MinPos8), "UCPThvacOutConfig_Seq2MinPos8",
                                       Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MaxPos8), "UCPThvacOutConfig_Seq2MaxPos8",
                                       setDefaultValues);
            }
          }

        }

        #endregion
    }
}
