/*
 * Keeps a set of cached value references in step with the output-type unions of the
 * UCPThvacOutConfig structure. It also exposes the wall-module and multisensor type bytes, with
 * availability and permission checks. Each of the eight outputs owns a block of slots in
 * _UCPThvacOutConfig_BVL, starting at 1, 11, 21 and so on up to 71. Its ChangeUnionType method
 * stores the new type, asks the list to recreate that union's items from the resource scopes, and
 * then calls the matching Bind method, which nulls the block's fields and re-reads only the slots
 * the current type uses. Nothing changes unless the list grants Save permission, and failures
 * surface as a ValtevelException.
 */
namespace zenneNor.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using zenneNor.Business;
    using static zenneNor.Business.BaseLNSEnums;
    using static zenneNor.Business.BusinessEnums;

    public partial class CylenorDL110MRConfigurationBusiness
    {
        #region Office-Version

        ///<summary>
        ///Binding Method for the union of Output_Type1
        ///</summary>
        private void Bind_Output_Type1()
        {
            // Every field of this union is cleared first, so any type other than HOT_2P leaves all
            // of them null and callers see the members as absent rather than stale.
            _UCPThvacOutConfig_IO_Spec1_BV = null;
            _UCPThvacOutConfig_Item21_BV = null;
            _UCPThvacOutConfig_Item41_BV = null;
            _UCPThvacOutConfig_Item51_BV = null;
            _UCPThvacOutConfig_Item61_BV = null;
            // Output 1 has a single active case. Slots are absolute indexes into the list, and
            // block one starts at 1, so HOT_2P reads slots 1, 2, 4, 5 and 6; slot 3 is not read
            // for this output.
            if (UCPThvacOutConfig_Output_Type1.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_2P)))
            {
                // ItemIsNotNull guards each read, so a slot without an item leaves its field null
                // even when the type selects it.
                _UCPThvacOutConfig_IO_Spec1_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(1) ? _UCPThvacOutConfig_BVL[1] : null;
                _UCPThvacOutConfig_Item21_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(2) ? _UCPThvacOutConfig_BVL[2] : null;
                _UCPThvacOutConfig_Item41_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(4) ? _UCPThvacOutConfig_BVL[4] : null;
                _UCPThvacOutConfig_Item51_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(5) ? _UCPThvacOutConfig_BVL[5] : null;
                _UCPThvacOutConfig_Item61_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(6) ? _UCPThvacOutConfig_BVL[6] : null;
            }
        }

        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type1(Byte type, XElement resourceFileScopes)
        {
            // The whole change runs inside one try, so a failure in the setter, the recreation or
            // the rebinding is wrapped the same way; whatever was assigned before the failure is
            // not undone.
            try
            {
                // Without Save permission the call returns silently: the type is not stored and no
                // items are recreated or rebound.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // The new type is stored before recreation and binding, because
                    // Bind_Output_Type1 reads UCPThvacOutConfig_Output_Type1 to choose which slots
                    // to cache.
                    UCPThvacOutConfig_Output_Type1 = type;
                    // The last argument is the first slot of this union's block (1). Union0
                    // through Union7 pair with starting slots 1, 11, 21 and so on up to 71, one
                    // block per output.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union0", resourceFileScopes, 1);
                    // Rebinding comes after recreation so the cached fields are read from the list
                    // as it stands once the union's items are rebuilt.
                    Bind_Output_Type1();

                }
            }
            catch (Exception e)
            {
                // Any failure is wrapped in a technical Valtevel exception tagged with this method
                // name, so callers only ever see that exception type.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type1");
            }
        }
        ///<summary>
        ///Binding Method for the union of Output_Type2
        ///</summary>
        private void Bind_Output_Type2()
        {
            // All eight fields of output 2 are reset before the type is examined; any type other
            // than HOT_2P or HOT_FAN leaves them all null.
            _UCPThvacOutConfig_IO_Spec2_BV = null;
            _UCPThvacOutConfig_Item22_BV = null;
            _UCPThvacOutConfig_Stage_Count1_BV = null;
            _UCPThvacOutConfig_Item42_BV = null;
            _UCPThvacOutConfig_Item52_BV = null;
            _UCPThvacOutConfig_Item62_BV = null;
            _UCPThvacOutConfig_Item72_BV = null;
            _UCPThvacOutConfig_Item82_BV = null;
            // HOT_2P and HOT_FAN share the five common slots 11, 12, 14, 15 and 16.
            if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_2P)) || UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN)))
            {
                _UCPThvacOutConfig_IO_Spec2_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(11) ? _UCPThvacOutConfig_BVL[11] : null;
                _UCPThvacOutConfig_Item22_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(12) ? _UCPThvacOutConfig_BVL[12] : null;
                _UCPThvacOutConfig_Item42_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(14) ? _UCPThvacOutConfig_BVL[14] : null;
                _UCPThvacOutConfig_Item52_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(15) ? _UCPThvacOutConfig_BVL[15] : null;
                _UCPThvacOutConfig_Item62_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(16) ? _UCPThvacOutConfig_BVL[16] : null;
            }
           
            // HOT_FAN also binds the stage count at slot 13 and slots 17 and 18. For example,
            // HOT_FAN ends with slots 11 to 18 all bound, while HOT_2P leaves Stage_Count1, Item72
            // and Item82 null.
            if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN)))
            {
                _UCPThvacOutConfig_Stage_Count1_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(13) ? _UCPThvacOutConfig_BVL[13] : null;
                _UCPThvacOutConfig_Item72_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(17) ? _UCPThvacOutConfig_BVL[17] : null;
                _UCPThvacOutConfig_Item82_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(18) ? _UCPThvacOutConfig_BVL[18] : null;
            }
      
        }

        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type2(string type, XElement resourceFileScopes)
        {
            try
            {
                // As with output 1, nothing changes unless the list's permission is Save.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // This method takes the type as a string and stores it in
                    // DigitalOutputUsage_F1. Bind_Output_Type2 chooses its slots from
                    // UCPThvacOutConfig_Output_Type2, which this method does not assign directly.
                    DigitalOutputUsage_F1 = type;
                    // Union1 is rebuilt starting at slot 11, the first slot of output 2's block.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union1", resourceFileScopes, 11);
                    Bind_Output_Type2();
                    DigitalOutputUsage_F1 = type;
                    // The stage-count rules run last, after rebinding, so they see the Stage_Count
                    // field as the new type left it, possibly null.
                    CheckRules_UCPThvacOutConfig_Stage_Count1_3();
                }
            }
            catch (Exception e)
            {

                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type2");
            }
        
        }
        ///<summary>
        ///Binding Method for the union of Output_Type3
        ///</summary>
        private void Bind_Output_Type3()
        {
            // Same layout as output 2, shifted to the block starting at slot 21.
            _UCPThvacOutConfig_IO_Spec3_BV = null;
            _UCPThvacOutConfig_Item23_BV = null;
            _UCPThvacOutConfig_Stage_Count2_BV = null;
            _UCPThvacOutConfig_Item43_BV = null;
            _UCPThvacOutConfig_Item53_BV = null;
            _UCPThvacOutConfig_Item63_BV = null;
            _UCPThvacOutConfig_Item73_BV = null;
            _UCPThvacOutConfig_Item83_BV = null;
            // Common slots for HOT_2P and HOT_FAN: 21, 22, 24, 25 and 26.
            if (UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_2P)) || UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN)))
            {
                _UCPThvacOutConfig_IO_Spec3_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(21) ? _UCPThvacOutConfig_BVL[21] : null;
                _UCPThvacOutConfig_Item23_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(22) ? _UCPThvacOutConfig_BVL[22] : null;
                _UCPThvacOutConfig_Item43_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(24) ? _UCPThvacOutConfig_BVL[24] : null;
                _UCPThvacOutConfig_Item53_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(25) ? _UCPThvacOutConfig_BVL[25] : null;
                _UCPThvacOutConfig_Item63_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(26) ? _UCPThvacOutConfig_BVL[26] : null;
            }
    
            // Only HOT_FAN adds the stage count at slot 23 and slots 27 and 28.
            if (UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN)))
            {
                _UCPThvacOutConfig_Stage_Count2_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(23) ? _UCPThvacOutConfig_BVL[23] : null;
                _UCPThvacOutConfig_Item73_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(27) ? _UCPThvacOutConfig_BVL[27] : null;
                _UCPThvacOutConfig_Item83_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(28) ? _UCPThvacOutConfig_BVL[28] : null;
            }
        }

        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type3(string type, XElement resourceFileScopes)
        {
            try
            {
                // Without Save permission neither the usage value nor the union is touched.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // As in ChangeUnionType_Output_Type2, the string is stored in a usage
                    // property, here DigitalOutputUsage_F2, and Bind_Output_Type3 branches on
                    // UCPThvacOutConfig_Output_Type3.
                    DigitalOutputUsage_F2 = type;
                    // Union2 is rebuilt from slot 21.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union2", resourceFileScopes, 21);
                    Bind_Output_Type3();
                    DigitalOutputUsage_F2 = type;
                    // The same stage-count rule check is shared by outputs 2, 3 and 4, and it runs
                    // after each of their rebindings.
                    CheckRules_UCPThvacOutConfig_Stage_Count1_3();
                }
            }
            catch (Exception e)
            {

                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type3");
            }
        }
        ///<summary>
        ///Binding Method for the union of Output_Type4
        ///</summary>
        private void Bind_Output_Type4()
        {
            // Output 4 follows the pattern of outputs 2 and 3 in the block starting at slot 31.
            _UCPThvacOutConfig_IO_Spec4_BV = null;
            _UCPThvacOutConfig_Item24_BV = null;
            _UCPThvacOutConfig_Stage_Count3_BV = null;
            _UCPThvacOutConfig_Item44_BV = null;
            _UCPThvacOutConfig_Item54_BV = null;
            _UCPThvacOutConfig_Item64_BV = null;
            _UCPThvacOutConfig_Item74_BV = null;
            _UCPThvacOutConfig_Item84_BV = null;
            // HOT_2P or HOT_FAN: slots 31, 32, 34, 35 and 36.
            if (UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_2P)) || UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN)))
            {
                _UCPThvacOutConfig_IO_Spec4_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(31) ? _UCPThvacOutConfig_BVL[31] : null;
                _UCPThvacOutConfig_Item24_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(32) ? _UCPThvacOutConfig_BVL[32] : null;
                _UCPThvacOutConfig_Item44_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(34) ? _UCPThvacOutConfig_BVL[34] : null;
                _UCPThvacOutConfig_Item54_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(35) ? _UCPThvacOutConfig_BVL[35] : null;
                _UCPThvacOutConfig_Item64_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(36) ? _UCPThvacOutConfig_BVL[36] : null;
            }
    
            // HOT_FAN only: the stage count at slot 33, plus slots 37 and 38.
            if (UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN)))
            {
                _UCPThvacOutConfig_Stage_Count3_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(33) ? _UCPThvacOutConfig_BVL[33] : null;
                _UCPThvacOutConfig_Item74_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(37) ? _UCPThvacOutConfig_BVL[37] : null;
                _UCPThvacOutConfig_Item84_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(38) ? _UCPThvacOutConfig_BVL[38] : null;
            }
        }

        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type4(string type, XElement resourceFileScopes)
        {
            try
            {
                // Only Save permission lets the change through; otherwise the call is a no-op.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // Stored in DigitalOutputUsage_F3, following the string-typed pattern of
                    // outputs 2 and 3.
                    DigitalOutputUsage_F3 = type;
                    // Union3 starts at slot 31.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union3", resourceFileScopes, 31);
                    Bind_Output_Type4();
                    DigitalOutputUsage_F3 = type;
                    // Checked last so the rules see Stage_Count3 after rebinding.
                    CheckRules_UCPThvacOutConfig_Stage_Count1_3();
                }
            }
            catch (Exception e)
            {

                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type4");
            }
        }
        ///<summary>
        ///Binding Method for the union of Output_Type5
        ///</summary>
        private void Bind_Output_Type5()
        {
            // Output 5 uses the block from slot 41; the sixth field, Calib_Function5, belongs only
            // to HOT_3P.
            _UCPThvacOutConfig_IO_Spec5_BV = null;
            _UCPThvacOutConfig_Item25_BV = null;
            _UCPThvacOutConfig_Item45_BV = null;
            _UCPThvacOutConfig_Item55_BV = null;
            _UCPThvacOutConfig_Item65_BV = null;
            _UCPThvacOutConfig_Calib_Function5_BV = null;
            // HOT_2P and HOT_3P share slots 41, 42, 44, 45 and 46.
            if (UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_2P)) || UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_3P)))
            {
                _UCPThvacOutConfig_IO_Spec5_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(41) ? _UCPThvacOutConfig_BVL[41] : null;
                _UCPThvacOutConfig_Item25_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(42) ? _UCPThvacOutConfig_BVL[42] : null;
                _UCPThvacOutConfig_Item45_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(44) ? _UCPThvacOutConfig_BVL[44] : null;
                _UCPThvacOutConfig_Item55_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(45) ? _UCPThvacOutConfig_BVL[45] : null;
                _UCPThvacOutConfig_Item65_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(46) ? _UCPThvacOutConfig_BVL[46] : null;
            }
    
            // HOT_3P also binds slot 47, so HOT_3P sets six fields and HOT_2P sets five.
            if (UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_3P)))
            {
                _UCPThvacOutConfig_Calib_Function5_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(47) ? _UCPThvacOutConfig_BVL[47] : null;
            }
        }

        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type5(Byte type, XElement resourceFileScopes)
        {
            try
            {
                // Without Save permission the type, the union and the output-6 rule check are all
                // skipped.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // Output 5 takes a byte type and writes UCPThvacOutConfig_Output_Type5 itself,
                    // which is the property Bind_Output_Type5 reads.
                    UCPThvacOutConfig_Output_Type5 = type;
                    // Union4 is rebuilt from slot 41.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union4", resourceFileScopes, 41);
                    Bind_Output_Type5();
                    // The Output_Type6 rules are checked after output 5 is rebound. Output 6's own
                    // union is not recreated or rebound by this call.
                    CheckRules_UCPThvacOutConfig_Output_Type6();
                }
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type5");
            }
        }
        ///<summary>
        ///Binding Method for the union of Output_Type6
        ///</summary>
        private void Bind_Output_Type6()
        {
            // Output 6 mirrors output 1: only HOT_2P binds anything, using slots 51, 52, 54, 55
            // and 56.
            _UCPThvacOutConfig_IO_Spec6_BV = null;
            _UCPThvacOutConfig_Item26_BV = null;
            _UCPThvacOutConfig_Item46_BV = null;
            _UCPThvacOutConfig_Item56_BV = null;
            _UCPThvacOutConfig_Item66_BV = null;
            if (UCPThvacOutConfig_Output_Type6.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_2P)))
            {
                _UCPThvacOutConfig_IO_Spec6_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(51) ? _UCPThvacOutConfig_BVL[51] : null;
                _UCPThvacOutConfig_Item26_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(52) ? _UCPThvacOutConfig_BVL[52] : null;
                _UCPThvacOutConfig_Item46_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(54) ? _UCPThvacOutConfig_BVL[54] : null;
                _UCPThvacOutConfig_Item56_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(55) ? _UCPThvacOutConfig_BVL[55] : null;
                _UCPThvacOutConfig_Item66_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(56) ? _UCPThvacOutConfig_BVL[56] : null;
            }
        }

        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type6(Byte type, XElement resourceFileScopes)
        {
            try
            {
                // Without Save permission the call does nothing.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // The stored type drives Bind_Output_Type6, so it must be set before the calls
                    // below.
                    UCPThvacOutConfig_Output_Type6 = type;
                    // Union5 starts at slot 51.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union5", resourceFileScopes, 51);
                    Bind_Output_Type6();

                }
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type6");
            }
        }
        ///<summary>
        ///Binding Method for the union of Output_Type7
        ///</summary>
        private void Bind_Output_Type7()
        {
            // Output 7 has three cases in the block from slot 61. The first two return after their
            // reads, so once HOT_CONT or HOT_FAN_CONT matches, no later test runs.
            _UCPThvacOutConfig_IO_Spec7_BV = null;
            _UCPThvacOutConfig_Item27_BV = null;
            _UCPThvacOutConfig_Item47_BV = null;
            _UCPThvacOutConfig_IO_Range7_BV = null;
            _UCPThvacOutConfig_Seq1MinPos7_BV = null;
            _UCPThvacOutConfig_Seq1MaxPos7_BV = null;
            _UCPThvacOutConfig_Seq2MinPos7_BV = null;
            _UCPThvacOutConfig_Seq2MaxPos7_BV = null;
            // HOT_CONT binds slots 61, 62, 64 and 65; the four sequence positions stay null.
            if (UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_CONT)))
            {
                _UCPThvacOutConfig_IO_Spec7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(61) ? _UCPThvacOutConfig_BVL[61] : null;
                _UCPThvacOutConfig_Item27_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(62) ? _UCPThvacOutConfig_BVL[62] : null;
                _UCPThvacOutConfig_Item47_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(64) ? _UCPThvacOutConfig_BVL[64] : null;
                _UCPThvacOutConfig_IO_Range7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(65) ? _UCPThvacOutConfig_BVL[65] : null;
                // Returning here stops the later type tests from running once this case has
                // matched.
                return;
            }
            // HOT_FAN_CONT leaves IO_Spec7 null and binds Item47 from slot 61 rather than slot 64,
            // together with slots 62 and 65.
            if (UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN_CONT)))
            {

                _UCPThvacOutConfig_Item27_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(62) ? _UCPThvacOutConfig_BVL[62] : null;
                _UCPThvacOutConfig_Item47_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(61) ? _UCPThvacOutConfig_BVL[61] : null;
                _UCPThvacOutConfig_IO_Range7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(65) ? _UCPThvacOutConfig_BVL[65] : null;
                return;
            }
            // HOT_6W binds the same four fields as HOT_CONT plus the two sequence ranges at slots
            // 66 to 69, giving eight bound fields in all.
            if (UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_6W)))
            {
                _UCPThvacOutConfig_IO_Spec7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(61) ? _UCPThvacOutConfig_BVL[61] : null;
                _UCPThvacOutConfig_Item27_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(62) ? _UCPThvacOutConfig_BVL[62] : null;
                _UCPThvacOutConfig_Item47_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(64) ? _UCPThvacOutConfig_BVL[64] : null;
                _UCPThvacOutConfig_IO_Range7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(65) ? _UCPThvacOutConfig_BVL[65] : null;
                _UCPThvacOutConfig_Seq1MinPos7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(66) ? _UCPThvacOutConfig_BVL[66] : null;
                _UCPThvacOutConfig_Seq1MaxPos7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(67) ? _UCPThvacOutConfig_BVL[67] : null;
                _UCPThvacOutConfig_Seq2MinPos7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(68) ? _UCPThvacOutConfig_BVL[68] : null;
                _UCPThvacOutConfig_Seq2MaxPos7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(69) ? _UCPThvacOutConfig_BVL[69] : null;
            }
        }

        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type7(Byte type, XElement resourceFileScopes)
        {
            try
            {
                // The Save check guards both the stored type and the recreation.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // The byte type is stored first because Bind_Output_Type7 branches on it.
                    UCPThvacOutConfig_Output_Type7 = type;
                    // Union6 starts at slot 61.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union6", resourceFileScopes, 61);
                    Bind_Output_Type7();
                }
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type7");
            }
        }
        ///<summary>
        ///Binding Method for the union of Output_Type8
        ///</summary>
        private void Bind_Output_Type8()
        {
            // Output 8 repeats output 7's layout in the block from slot 71.
            _UCPThvacOutConfig_IO_Spec8_BV = null;
            _UCPThvacOutConfig_Item28_BV = null;
            _UCPThvacOutConfig_Item48_BV = null;
            _UCPThvacOutConfig_IO_Range8_BV = null;
            _UCPThvacOutConfig_Seq1MinPos8_BV = null;
            _UCPThvacOutConfig_Seq1MaxPos8_BV = null;
            _UCPThvacOutConfig_Seq2MinPos8_BV = null;
            _UCPThvacOutConfig_Seq2MaxPos8_BV = null;
            // HOT_CONT: slots 71, 72, 74 and 75.
            if (UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_CONT)))
            {
                _UCPThvacOutConfig_IO_Spec8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(71) ? _UCPThvacOutConfig_BVL[71] : null;
                _UCPThvacOutConfig_Item28_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(72) ? _UCPThvacOutConfig_BVL[72] : null;
                _UCPThvacOutConfig_Item48_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(74) ? _UCPThvacOutConfig_BVL[74] : null;
                _UCPThvacOutConfig_IO_Range8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(75) ? _UCPThvacOutConfig_BVL[75] : null;
            }
            else if (UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_FAN_CONT)))
            {

                // For HOT_FAN_CONT, IO_Spec8 stays null and Item48 reads slot 71, alongside slots
                // 72 and 75.
                _UCPThvacOutConfig_Item28_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(72) ? _UCPThvacOutConfig_BVL[72] : null;
                _UCPThvacOutConfig_Item48_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(71) ? _UCPThvacOutConfig_BVL[71] : null;
                _UCPThvacOutConfig_IO_Range8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(75) ? _UCPThvacOutConfig_BVL[75] : null;
            }
            // This test stands apart from the if/else chain above. HOT_6W binds the HOT_CONT slots
            // plus the sequence positions at slots 76 to 79.
            if (UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(Hvac_Out_Type_T.HOT_6W)))
            {
                _UCPThvacOutConfig_IO_Spec8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(71) ? _UCPThvacOutConfig_BVL[71] : null;
                _UCPThvacOutConfig_Item28_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(72) ? _UCPThvacOutConfig_BVL[72] : null;
                _UCPThvacOutConfig_Item48_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(74) ? _UCPThvacOutConfig_BVL[74] : null;
                _UCPThvacOutConfig_IO_Range8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(75) ? _UCPThvacOutConfig_BVL[75] : null;
                _UCPThvacOutConfig_Seq1MinPos8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(76) ? _UCPThvacOutConfig_BVL[76] : null;
                _UCPThvacOutConfig_Seq1MaxPos8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(77) ? _UCPThvacOutConfig_BVL[77] : null;
                _UCPThvacOutConfig_Seq2MinPos8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(78) ? _UCPThvacOutConfig_BVL[78] : null;
                _UCPThvacOutConfig_Seq2MaxPos8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(79) ? _UCPThvacOutConfig_BVL[79] : null;
            }
        }
 
        ///<summary>
        ///Method for Union-Type change
        ///</summary>
        public void ChangeUnionType_Output_Type8(Byte type, XElement resourceFileScopes)
        {
            try
            {
                // Without Save permission output 8 keeps its type and bindings.
                if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(DataAccess.Save))
                {
                    // Setting the type before recreation lets Bind_Output_Type8 select the branch
                    // for the new value.
                    UCPThvacOutConfig_Output_Type8 = type;
                    // Union7 starts at slot 71, the last of the eight blocks.
                    _UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union7", resourceFileScopes, 71);
                    Bind_Output_Type8();
                }
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", e), "CylenorDL110MRConfigurationBusiness.ChangeUnionType_Output_Type8");
            }
        }
        #endregion

        #region tech-Version
        ///<summary>
        ///List of Entities for writing from ReadSettings to WriteSettings
        ///</summary>
        public List<string> EntitiesForWriting { get { return _entitiesForWriting; } }


        #region WallModuleType
        ///<summary>
        ///Property (getter) for WallModuleType
        ///</summary>
        [ValteVel(Import = true)]
        public System.Byte WallModuleType
        {
            get
            {
                // 255 is returned when no value is bound; WallModuleType_IsAvailable tells that
                // case apart from a converted value.
                System.Byte _WallModuleTypeNull = 255;
                if (_WallModuleType_BV != null)
                {
                    // The stored value is turned into a string and passed to
                    // BusinessEnums.ToWallModuleType, which supplies the byte returned.
                    _WallModuleTypeNull = BusinessEnums.ToWallModuleType(Convert.ToString(_WallModuleType_BV.Value));
                }
                

                return _WallModuleTypeNull;
            }
            set
            {
                
                // Writes are dropped silently when the value is absent. The byte is stored as
                // given, without the string conversion the getter applies.
                if (_WallModuleType_BV != null)
                {
                    _WallModuleType_BV.Value = value;
                }
            }
        }

        ///<summary>
        ///Property (getter) IsAvailable for WallModuleType
        ///</summary>
        public bool WallModuleType_IsAvailable
        {
            get
            {
                // True exactly when the backing value is bound; otherwise the getter's 255
                // fallback applies.
                return _WallModuleType_BV != null;
            }
        }

        ///<summary>
        ///Property (getter) AccessPermission for WallModuleType
        ///</summary>
        public DataAccess WallModuleType_AccessPermission
        {
            get
            {
                // An absent value reports DataAccess.None instead of failing, so permission can be
                // tested without first checking availability.
                if (_WallModuleType_BV == null)
                {
                    return DataAccess.None;
                }
                else
                {
                    return _WallModuleType_BV.AccessPermission;
                }
            }
        }
        #endregion
        /// <summary>
        /// True when the analog input is configured as AIT_REL_HUMIDITY or the wall module is
        /// DWM11rH or DWM21rH. The wall-module test uses the WallModuleType byte, which is 255 when
        /// no value is bound.
        /// </summary>
        public bool RelativeHumiditySensor_IsAvailableAsSWObject
        {
            get
            {
                return BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY) 
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM11rH)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM21rH);
            }
        }

        /// <summary>
        /// A command module counts as present for any of four wall-module types or for the DMS20IR
        /// multisensor. The two sources are checked independently, so either one is enough.
        /// </summary>
        public bool CommandModule_IsAvailableAsSWObject
        {
            get
            {
                return BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM11rH)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM20)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM21)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM21rH)
                    || BusinessEnums.IsEqualTo(MultisensorType, BusinessEnums.MultisensorType.DMS20IR);
            }
        }

        /// <summary>
        /// Only the DMS20IR multisensor makes the scene panel available; the wall module type plays
        /// no part.
        /// </summary>
        public bool ScenePanel_IsAvailableAsSWObject
        {
            get
            {
                return BusinessEnums.IsEqualTo(MultisensorType, BusinessEnums.MultisensorType.DMS20IR);
            }
        }

        #region MultisensorType
        ///<summary>
        ///Property (getter) for MultisensorType
        ///</summary>
        [ValteVel(Import = true)]
        public System.Byte MultisensorType
        {
            get
            {
                // As with WallModuleType, 255 is returned when no value is bound.
                System.Byte _MultisensorTypeNull = 255;
                if (_MultisensorType_BV != null)
                {
                    // The value goes through Convert.ToString and BusinessEnums.ToMultisensorType
                    // to produce the byte.
                    _MultisensorTypeNull = BusinessEnums.ToMultisensorType(Convert.ToString(_MultisensorType_BV.Value));
                }
                

                return _MultisensorTypeNull;
            }
            set
            {
                
                // Assignments are ignored when the value is absent.
                if (_MultisensorType_BV != null)
                {
                    _MultisensorType_BV.Value = value;
                }
            }
        }

        ///<summary>
        ///Property (getter) IsAvailable for MultisensorType
        ///</summary>
        public bool MultisensorType_IsAvailable
        {
            get
            {
                return _MultisensorType_BV != null;
            }
        }

        ///<summary>
        ///Property (getter) IsAvailableAsSWObject for MultisensorType
        ///</summary>
        public bool MultisensorType_IsAvailableAsSWObject
        {
            get
            {
                // Both conditions are needed, because availability alone is not enough when the
                // stored type equals MultisensorType.None. When the value is absent, the
                // short-circuit skips the comparison against the 255 fallback.
                return MultisensorType_IsAvailable && !BusinessEnums.IsEqualTo(MultisensorType, BusinessEnums.MultisensorType.None);
            }
        }

        ///<summary>
        ///Property (getter) AccessPermission for MultisensorType
        ///</summary>
        public DataAccess MultisensorType_AccessPermission
        {
            get
            {
                // An absent value gives DataAccess.None.
                if (_MultisensorType_BV == null)
                {
                    return DataAccess.None;
                }
                else
                {
                    return _MultisensorType_BV.AccessPermission;
                }
            }
        }
        #endregion

        #region WallModuleType_B
        ///<summary>
        ///Property (getter) for WallModuleType_B
        ///</summary>
        [ValteVel(Import = true)]
        public System.Byte WallModuleType_B
        {
            get
            {
                // WallModuleType_B uses the same converter as WallModuleType, ToWallModuleType,
                // and the same 255 fallback, but reads its own backing value.
                System.Byte _WallModuleType_BNull = 255;
                if (_WallModuleType_B_BV != null)
                {
                    _WallModuleType_BNull = BusinessEnums.ToWallModuleType(Convert.ToString(_WallModuleType_B_BV.Value));
                }
                

                return _WallModuleType_BNull;
            }
            set
            {
                
                // Ignored when the B value is absent.
                if (_WallModuleType_B_BV != null)
                {
                    _WallModuleType_B_BV.Value = value;
                }
            }
        }

        ///<summary>
        ///Property (getter) IsAvailable for WallModuleType_B
        ///</summary>
        public bool WallModuleType_B_IsAvailable
        {
            get
            {
                // Tested against its own backing value, separately from
                // WallModuleType_IsAvailable.
                return _WallModuleType_B_BV != null;
            }
        }

        ///<summary>
        ///Property (getter) AccessPermission for WallModuleType_B
        ///</summary>
        public DataAccess WallModuleType_B_AccessPermission
        {
            get
            {
                // DataAccess.None when the B value is absent.
                if (_WallModuleType_B_BV == null)
                {
                    return DataAccess.None;
                }
                else
                {
                    return _WallModuleType_B_BV.AccessPermission;
                }
            }
        }
        #endregion
        #endregion
    }
}
