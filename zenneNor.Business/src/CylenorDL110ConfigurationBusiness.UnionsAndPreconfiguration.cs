/*
 * Switches the selected type of several output unions in the UCPThvacOutConfig value list and
 * rebinds each output's backing fields to the items its new type uses. It also offers string
 * properties over a shared preconfiguration value and a wall module type property. Each public
 * ChangeUnionType method first checks that the list allows saving, stores the new type, has the
 * list recreate the union's items from a start index, and then calls its matching Bind method.
 * That Bind method clears every backing field of the output and re-reads only the items the type
 * needs. The preconfiguration properties read and write _preconfiguration through
 * BusinessUtilities, keyed by plug-in type and, for repeated plug-ins, by an index.
 */
using System;
using System.Collections.Generic;
using BusinessEnums = zenneNor.Business.BusinessEnums;

namespace zenneNor.Business
{
    /// <summary>
    /// Controllerklasse.
    /// </summary>
    public partial class CylenorDL110ConfigurationBusiness
    {
        #region Union-Handling
        
        ///Union: UCPThvacOutConfig_Union1
        ///IndexType: Output
        ///Prefix: Output
        #region UCPThvacOutConfig_Union1
        
        public void ChangeUnionType_Output_Type2(string type, System.Xml.Linq.XElement resourceFileScopes)
        {
            // Any exception from switching the type is wrapped into a ValtevelException that names
            // this method, so callers always get the same exception type.
            try
            {
                // Without Save permission the method returns without changing anything and without
                // an error, so a caller cannot tell from the call alone whether the type changed.
                if (this._UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    // The string type is stored through DigitalOutputUsage_F1 ahead of
                    // RecreateUnionItems, so the new value is set before union 1 is recreated.
                    this.DigitalOutputUsage_F1 = type;
                    // Union 1 is recreated from item index 11. Unions 2 to 7 pass 21, 31, 41, 51,
                    // 61 and 71 in the same way, matching the index ranges in their region
                    // headers.
                    this._UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union1", resourceFileScopes, 11);
                    // Runs after RecreateUnionItems so the backing fields are taken from the list
                    // as it stands after recreation rather than from before it.
                    this.Bind_Output_Type2();
                    // The same type is assigned a second time, now after the backing fields have
                    // been rebound, so this last write happens against the fields the bind step
                    // left in place.
                    this.DigitalOutputUsage_F1 = type;
                    // The change methods for unions 1 to 3 all end with this same stage count rule
                    // check, so a type change on any of the first three outputs triggers it.
                    this.CheckRules_UCPThvacOutConfig_Stage_Count1_3();
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type2");
            }
        }
        #endregion
        
        ///Union: UCPThvacOutConfig_Union2
        ///IndexType: Output
        ///Prefix: Output
        ///AllowedItemNdxs: [21..28]
        #region UCPThvacOutConfig_Union2
        
        private void Bind_Output_Type3()
        {
            // Binding for union 2 starts by clearing all eight backing fields, so a field the new
            // type does not use is null afterwards and cannot keep an item from the previous type.
            // Each field that is used is then read only when ItemIsNotNull reports an item at its
            // index. A missing item also leaves its field null.
            this._UCPThvacOutConfig_IO_Spec3_BV = null;
            this._UCPThvacOutConfig_Item23_BV = null;
            this._UCPThvacOutConfig_Stage_Count2_BV = null;
            this._UCPThvacOutConfig_Item43_BV = null;
            this._UCPThvacOutConfig_Item53_BV = null;
            this._UCPThvacOutConfig_Item63_BV = null;
            this._UCPThvacOutConfig_Item73_BV = null;
            this._UCPThvacOutConfig_Item83_BV = null;
            // HOT_2P and HOT_FAN share five items, at indexes 21, 22, 24, 25 and 26. Index 23 is
            // left out here because only HOT_FAN uses it. Any other type value matches neither
            // check and leaves all eight fields null.
            if (this.UCPThvacOutConfig_Output_Type3.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_2P) || this.UCPThvacOutConfig_Output_Type3.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
            {
                this._UCPThvacOutConfig_IO_Spec3_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(21) ? this._UCPThvacOutConfig_BVL[21] : null;
                this._UCPThvacOutConfig_Item23_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(22) ? this._UCPThvacOutConfig_BVL[22] : null;
                this._UCPThvacOutConfig_Item43_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(24) ? this._UCPThvacOutConfig_BVL[24] : null;
                this._UCPThvacOutConfig_Item53_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(25) ? this._UCPThvacOutConfig_BVL[25] : null;
                this._UCPThvacOutConfig_Item63_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(26) ? this._UCPThvacOutConfig_BVL[26] : null;
            }
            // HOT_FAN adds the stage count at 23 and the items at 27 and 28. Example: with HOT_2P
            // the fields from 21, 22, 24, 25 and 26 are set and Stage_Count2, Item73 and Item83
            // stay null; with HOT_FAN all eight are set wherever the list holds an item.
            if (this.UCPThvacOutConfig_Output_Type3.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
            {
                this._UCPThvacOutConfig_Stage_Count2_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(23) ? this._UCPThvacOutConfig_BVL[23] : null;
                this._UCPThvacOutConfig_Item73_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(27) ? this._UCPThvacOutConfig_BVL[27] : null;
                this._UCPThvacOutConfig_Item83_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(28) ? this._UCPThvacOutConfig_BVL[28] : null;
            }
        }
        
        /// <summary>
        /// Same steps as ChangeUnionType_Output_Type2, for union 2 with its items at 21 to 28. The
        /// string type goes into DigitalOutputUsage_F2 before and after the bind step.
        /// </summary>
        public void ChangeUnionType_Output_Type3(string type, System.Xml.Linq.XElement resourceFileScopes)
        {
            try
            {
                if (this._UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    this.DigitalOutputUsage_F2 = type;
                    this._UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union2", resourceFileScopes, 21);
                    this.Bind_Output_Type3();
                    this.DigitalOutputUsage_F2 = type;
                    this.CheckRules_UCPThvacOutConfig_Stage_Count1_3();
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type3");
            }
        }
        #endregion
        
        ///Union: UCPThvacOutConfig_Union3
        ///IndexType: Output
        ///Prefix: Output
        ///AllowedItemNdxs: [31..38]
        #region UCPThvacOutConfig_Union3
        
        private void Bind_Output_Type4()
        {
            // Union 3 follows the same pattern as union 2 with every index moved up by ten. It
            // clears the eight fields, binds 31, 32, 34, 35 and 36 for HOT_2P or HOT_FAN, and adds
            // 33, 37 and 38 for HOT_FAN only.
            this._UCPThvacOutConfig_IO_Spec4_BV = null;
            this._UCPThvacOutConfig_Item24_BV = null;
            this._UCPThvacOutConfig_Stage_Count3_BV = null;
            this._UCPThvacOutConfig_Item44_BV = null;
            this._UCPThvacOutConfig_Item54_BV = null;
            this._UCPThvacOutConfig_Item64_BV = null;
            this._UCPThvacOutConfig_Item74_BV = null;
            this._UCPThvacOutConfig_Item84_BV = null;
            if (this.UCPThvacOutConfig_Output_Type4.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_2P) || this.UCPThvacOutConfig_Output_Type4.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
            {
                this._UCPThvacOutConfig_IO_Spec4_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(31) ? this._UCPThvacOutConfig_BVL[31] : null;
                this._UCPThvacOutConfig_Item24_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(32) ? this._UCPThvacOutConfig_BVL[32] : null;
                this._UCPThvacOutConfig_Item44_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(34) ? this._UCPThvacOutConfig_BVL[34] : null;
                this._UCPThvacOutConfig_Item54_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(35) ? this._UCPThvacOutConfig_BVL[35] : null;
                this._UCPThvacOutConfig_Item64_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(36) ? this._UCPThvacOutConfig_BVL[36] : null;
            }
            if (this.UCPThvacOutConfig_Output_Type4.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
            {
                this._UCPThvacOutConfig_Stage_Count3_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(33) ? this._UCPThvacOutConfig_BVL[33] : null;
                this._UCPThvacOutConfig_Item74_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(37) ? this._UCPThvacOutConfig_BVL[37] : null;
                this._UCPThvacOutConfig_Item84_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(38) ? this._UCPThvacOutConfig_BVL[38] : null;
            }
        }

        /// <summary>
        /// Union 3 counterpart of ChangeUnionType_Output_Type3: it stores the type through
        /// DigitalOutputUsage_F3, recreates from index 31 and then runs the shared stage count
        /// check.
        /// </summary>
        public void ChangeUnionType_Output_Type4(string type, System.Xml.Linq.XElement resourceFileScopes)
        {
            try
            {
                if (this._UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    this.DigitalOutputUsage_F3 = type;
                    this._UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union3", resourceFileScopes, 31);
                    this.Bind_Output_Type4();
                    this.DigitalOutputUsage_F3 = type;
                    this.CheckRules_UCPThvacOutConfig_Stage_Count1_3();
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type4");
            }
        }
        #endregion
        
        ///Union: UCPThvacOutConfig_Union4
        ///IndexType: Output
        ///Prefix: Output
        ///AllowedItemNdxs: [41..47]
        #region UCPThvacOutConfig_Union4
        
        private void Bind_Output_Type5()
        {
            // Union 4 clears six fields. HOT_2P and HOT_3P share the items at 41, 42, 44, 45 and
            // 46. Index 43 is not bound by any case in this method.
            this._UCPThvacOutConfig_IO_Spec5_BV = null;
            this._UCPThvacOutConfig_Item25_BV = null;
            this._UCPThvacOutConfig_Item45_BV = null;
            this._UCPThvacOutConfig_Item55_BV = null;
            this._UCPThvacOutConfig_Item65_BV = null;
            this._UCPThvacOutConfig_Calib_Function5_BV = null;
            if (this.UCPThvacOutConfig_Output_Type5.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_2P) || this.UCPThvacOutConfig_Output_Type5.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_3P))
            {
                this._UCPThvacOutConfig_IO_Spec5_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(41) ? this._UCPThvacOutConfig_BVL[41] : null;
                this._UCPThvacOutConfig_Item25_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(42) ? this._UCPThvacOutConfig_BVL[42] : null;
                this._UCPThvacOutConfig_Item45_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(44) ? this._UCPThvacOutConfig_BVL[44] : null;
                this._UCPThvacOutConfig_Item55_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(45) ? this._UCPThvacOutConfig_BVL[45] : null;
                this._UCPThvacOutConfig_Item65_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(46) ? this._UCPThvacOutConfig_BVL[46] : null;
            }
            // Only HOT_3P uses the calibration item at 47, the last index of this union's 41 to 47
            // range. With HOT_2P, Calib_Function5 stays null.
            if (this.UCPThvacOutConfig_Output_Type5.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_3P))
            {
                this._UCPThvacOutConfig_Calib_Function5_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(47) ? this._UCPThvacOutConfig_BVL[47] : null;
            }
        }
        
        /// <summary>
        /// Unlike the first three change methods, this one takes the type as a byte and writes it
        /// straight into UCPThvacOutConfig_Output_Type5. That is the same property
        /// Bind_Output_Type5 tests, so the bind step picks its case from the new type.
        /// </summary>
        public void ChangeUnionType_Output_Type5(byte type, System.Xml.Linq.XElement resourceFileScopes)
        {
            try
            {
                if (this._UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    this.UCPThvacOutConfig_Output_Type5 = type;
                    this._UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union4", resourceFileScopes, 41);
                    this.Bind_Output_Type5();
                    // A type change on union 4 runs the rule check for Output_Type6, the output
                    // handled by union 5, instead of the stage count check used by unions 1 to 3.
                    this.CheckRules_UCPThvacOutConfig_Output_Type6();
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type5");
            }
        }
        #endregion
        
        ///Union: UCPThvacOutConfig_Union5
        ///IndexType: Output
        ///Prefix: Output
        ///AllowedItemNdxs: [51..56]
        #region UCPThvacOutConfig_Union5
        
        private void Bind_Output_Type6()
        {
            // Union 5 knows a single type. Only HOT_2P binds, taking 51, 52, 54, 55 and 56 and
            // skipping 53. For any other type all five fields stay null.
            this._UCPThvacOutConfig_IO_Spec6_BV = null;
            this._UCPThvacOutConfig_Item26_BV = null;
            this._UCPThvacOutConfig_Item46_BV = null;
            this._UCPThvacOutConfig_Item56_BV = null;
            this._UCPThvacOutConfig_Item66_BV = null;
            if (this.UCPThvacOutConfig_Output_Type6.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_2P))
            {
                this._UCPThvacOutConfig_IO_Spec6_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(51) ? this._UCPThvacOutConfig_BVL[51] : null;
                this._UCPThvacOutConfig_Item26_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(52) ? this._UCPThvacOutConfig_BVL[52] : null;
                this._UCPThvacOutConfig_Item46_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(54) ? this._UCPThvacOutConfig_BVL[54] : null;
                this._UCPThvacOutConfig_Item56_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(55) ? this._UCPThvacOutConfig_BVL[55] : null;
                this._UCPThvacOutConfig_Item66_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(56) ? this._UCPThvacOutConfig_BVL[56] : null;
            }
        }
        
        /// <summary>
        /// Byte-typed change for union 5. It writes UCPThvacOutConfig_Output_Type6, recreates from
        /// index 51 and rebinds, and no rule check follows in this method.
        /// </summary>
        public void ChangeUnionType_Output_Type6(byte type, System.Xml.Linq.XElement resourceFileScopes)
        {
            try
            {
                if (this._UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    // The byte is stored before RecreateUnionItems, so the new type is already in
                    // place when the union is recreated and when Bind_Output_Type6 reads it.
                    this.UCPThvacOutConfig_Output_Type6 = type;
                    this._UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union5", resourceFileScopes, 51);
                    this.Bind_Output_Type6();
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type6");
            }
        }
        #endregion
        
        ///Union: UCPThvacOutConfig_Union6
        ///IndexType: Output
        ///Prefix: Output
        ///AllowedItemNdxs: [61..69]
        #region UCPThvacOutConfig_Union6
        
        private void Bind_Output_Type7()
        {
            // Union 6 clears eight fields and then fills them by three cases, the first two of
            // which return early. Any type other than HOT_CONT, HOT_FAN_CONT or HOT_6W leaves
            // every field null.
            this._UCPThvacOutConfig_IO_Spec7_BV = null;
            this._UCPThvacOutConfig_Item27_BV = null;
            this._UCPThvacOutConfig_Item47_BV = null;
            this._UCPThvacOutConfig_IO_Range7_BV = null;
            this._UCPThvacOutConfig_Seq1MinPos7_BV = null;
            this._UCPThvacOutConfig_Seq1MaxPos7_BV = null;
            this._UCPThvacOutConfig_Seq2MinPos7_BV = null;
            this._UCPThvacOutConfig_Seq2MaxPos7_BV = null;
            // HOT_CONT binds four items, at 61, 62, 64 and 65. The four sequence position fields
            // stay null.
            if (this.UCPThvacOutConfig_Output_Type7.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT))
            {
                this._UCPThvacOutConfig_IO_Spec7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(61) ? this._UCPThvacOutConfig_BVL[61] : null;
                this._UCPThvacOutConfig_Item27_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(62) ? this._UCPThvacOutConfig_BVL[62] : null;
                this._UCPThvacOutConfig_Item47_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(64) ? this._UCPThvacOutConfig_BVL[64] : null;
                this._UCPThvacOutConfig_IO_Range7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(65) ? this._UCPThvacOutConfig_BVL[65] : null;
                return;
            }
            else if (this.UCPThvacOutConfig_Output_Type7.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT))
            {
                // For HOT_FAN_CONT no item goes into IO_Spec7, and the four sequence fields also
                // stay null.
                this._UCPThvacOutConfig_Item27_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(62) ? this._UCPThvacOutConfig_BVL[62] : null;
                this._UCPThvacOutConfig_Item47_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(61) ? this._UCPThvacOutConfig_BVL[61] : null;
                this._UCPThvacOutConfig_IO_Range7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(65) ? this._UCPThvacOutConfig_BVL[65] : null;
                return;
            }
            else if (this.UCPThvacOutConfig_Output_Type7.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_6W))
            {
                // HOT_6W binds the same four items as HOT_CONT plus the sequence min and max
                // positions at 66 to 69, so it is the only case that can fill all eight fields. No
                // case in this method uses index 63.
                this._UCPThvacOutConfig_IO_Spec7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(61) ? this._UCPThvacOutConfig_BVL[61] : null;
                this._UCPThvacOutConfig_Item27_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(62) ? this._UCPThvacOutConfig_BVL[62] : null;
                this._UCPThvacOutConfig_Item47_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(64) ? this._UCPThvacOutConfig_BVL[64] : null;
                this._UCPThvacOutConfig_IO_Range7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(65) ? this._UCPThvacOutConfig_BVL[65] : null;
                this._UCPThvacOutConfig_Seq1MinPos7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(66) ? this._UCPThvacOutConfig_BVL[66] : null;
                this._UCPThvacOutConfig_Seq1MaxPos7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(67) ? this._UCPThvacOutConfig_BVL[67] : null;
                this._UCPThvacOutConfig_Seq2MinPos7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(68) ? this._UCPThvacOutConfig_BVL[68] : null;
                this._UCPThvacOutConfig_Seq2MaxPos7_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(69) ? this._UCPThvacOutConfig_BVL[69] : null;
            }
        }
        
        /// <summary>
        /// Byte-typed change for union 6. The type is written into UCPThvacOutConfig_Output_Type7
        /// before recreation from index 61, so Bind_Output_Type7 chooses its case from the new
        /// value.
        /// </summary>
        public void ChangeUnionType_Output_Type7(byte type, System.Xml.Linq.XElement resourceFileScopes)
        {
            try
            {
                if (this._UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    this.UCPThvacOutConfig_Output_Type7 = type;
                    this._UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union6", resourceFileScopes, 61);
                    this.Bind_Output_Type7();
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type7");
            }
        }
        #endregion
        
        ///Union: UCPThvacOutConfig_Union7
        ///IndexType: Output
        ///Prefix: Output
        ///AllowedItemNdxs: [71..79]
        #region UCPThvacOutConfig_Union7
        
        private void Bind_Output_Type8()
        {
            // Union 7 mirrors union 6 with indexes moved up by ten, to 71 through 79. It uses an
            // if/else-if chain without early returns, followed by a separate check for HOT_6W.
            this._UCPThvacOutConfig_IO_Spec8_BV = null;
            this._UCPThvacOutConfig_Item28_BV = null;
            this._UCPThvacOutConfig_Item48_BV = null;
            this._UCPThvacOutConfig_IO_Range8_BV = null;
            this._UCPThvacOutConfig_Seq1MinPos8_BV = null;
            this._UCPThvacOutConfig_Seq1MaxPos8_BV = null;
            this._UCPThvacOutConfig_Seq2MinPos8_BV = null;
            this._UCPThvacOutConfig_Seq2MaxPos8_BV = null;
            if (this.UCPThvacOutConfig_Output_Type8.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT))
            {
                // HOT_CONT binds 71, 72, 74 and 75. The sequence fields stay null here unless the
                // separate HOT_6W check below sets them.
                this._UCPThvacOutConfig_IO_Spec8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(71) ? this._UCPThvacOutConfig_BVL[71] : null;
                this._UCPThvacOutConfig_Item28_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(72) ? this._UCPThvacOutConfig_BVL[72] : null;
                this._UCPThvacOutConfig_Item48_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(74) ? this._UCPThvacOutConfig_BVL[74] : null;
                this._UCPThvacOutConfig_IO_Range8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(75) ? this._UCPThvacOutConfig_BVL[75] : null;
            }
            else if (this.UCPThvacOutConfig_Output_Type8.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT))
            {
                // HOT_FAN_CONT leaves IO_Spec8 and the sequence fields null, as union 6 does for
                // the same type.
                this._UCPThvacOutConfig_Item28_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(72) ? this._UCPThvacOutConfig_BVL[72] : null;
                this._UCPThvacOutConfig_Item48_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(71) ? this._UCPThvacOutConfig_BVL[71] : null;
                this._UCPThvacOutConfig_IO_Range8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(75) ? this._UCPThvacOutConfig_BVL[75] : null;
            }
            // This check stands apart from the chain above and is evaluated on every call. When
            // the type is HOT_6W it sets all eight fields, from 71, 72, 74 and 75 and from 76 to
            // 79.
            if (this.UCPThvacOutConfig_Output_Type8.Equals((byte) BaseLNSEnums.Hvac_Out_Type_T.HOT_6W))
            {
                this._UCPThvacOutConfig_IO_Spec8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(71) ? this._UCPThvacOutConfig_BVL[71] : null;
                this._UCPThvacOutConfig_Item28_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(72) ? this._UCPThvacOutConfig_BVL[72] : null;
                this._UCPThvacOutConfig_Item48_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(74) ? this._UCPThvacOutConfig_BVL[74] : null;
                this._UCPThvacOutConfig_IO_Range8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(75) ? this._UCPThvacOutConfig_BVL[75] : null;
                this._UCPThvacOutConfig_Seq1MinPos8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(76) ? this._UCPThvacOutConfig_BVL[76] : null;
                this._UCPThvacOutConfig_Seq1MaxPos8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(77) ? this._UCPThvacOutConfig_BVL[77] : null;
                this._UCPThvacOutConfig_Seq2MinPos8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(78) ? this._UCPThvacOutConfig_BVL[78] : null;
                this._UCPThvacOutConfig_Seq2MaxPos8_BV = this._UCPThvacOutConfig_BVL.ItemIsNotNull(79) ? this._UCPThvacOutConfig_BVL[79] : null;
            }
        }
        
        /// <summary>
        /// Byte-typed change for union 7, with items from index 71. As with unions 5 and 6, no rule
        /// check follows the bind step.
        /// </summary>
        public void ChangeUnionType_Output_Type8(byte type, System.Xml.Linq.XElement resourceFileScopes)
        {
            try
            {
                if (this._UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    this.UCPThvacOutConfig_Output_Type8 = type;
                    this._UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union7", resourceFileScopes, 71);
                    this.Bind_Output_Type8();
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type8");
            }
        }
        #endregion
        #endregion
        
        /// <summary>
        /// Liste der zu schreibenden Entitäten.
        /// </summary>
        public List<string> EntitiesForWriting { get { return this._entitiesForWriting; } }
        
        #region PreconfigurationVariables
        
        /// <summary>
        /// Each preconfiguration property is a thin wrapper. The getter asks BusinessUtilities for
        /// the value stored in _preconfiguration under its plug-in type. The setter passes the new
        /// value and _preconfiguration by ref, so it can replace the stored preconfiguration
        /// itself. Properties for plug-ins that occur once pass no index.
        /// </summary>
        public string PreconfigurationSpaceComfortController { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.SpaceComfortController);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.SpaceComfortController);} } 
        public string PreconfigurationOccupancyController { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.OccupancyController);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.OccupancyController);} } 
        public string PreconfigurationDewPointCalculator { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.DewPointCalculator);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.DewPointCalculator);} } 
        public string PreconfigurationThermoController { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.ThermoController);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.ThermoController);} } 
        public string PreconfigurationOccupancySensor { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.OccupancySensor);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.OccupancySensor);} } 
        /// <summary>
        /// Temperature sensors are told apart by a short index passed as the last argument. Index 0
        /// and index 1 address two separate entries under the same TempSensor type.
        /// </summary>
        public string PreconfigurationTempSensor0 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.TempSensor, (short) 0);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.TempSensor, (short) 0);} } 
        public string PreconfigurationTempSensor1 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.TempSensor, (short) 1);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.TempSensor, (short) 1);} } 
        public string PreconfigurationAirQualitySensor { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.AirQualitySensor);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.AirQualitySensor);} } 
        public string PreconfigurationRelativeHumiditySensor { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.RelativeHumiditySensor);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.RelativeHumiditySensor);} } 
        public string PreconfigurationCommandModule { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.CommandModule);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.CommandModule);} } 
        /// <summary>
        /// Binary inputs use indexes 0 to 3 under one BinaryInput type, in the same way as the
        /// temperature sensors.
        /// </summary>
        public string PreconfigurationBinaryInput0 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 0);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 0);} } 
        public string PreconfigurationBinaryInput1 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 1);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 1);} } 
        public string PreconfigurationBinaryInput2 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 2);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 2);} } 
        public string PreconfigurationBinaryInput3 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 3);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.BinaryInput, (short) 3);} } 
        /// <summary>
        /// Actuators are indexed 0 to 7 under the type HvacActuator, one for each HVAC actuator.
        /// </summary>
        public string PreconfigurationHvacActuator0 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 0);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 0);} } 
        public string PreconfigurationHvacActuator1 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 1);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 1);} } 
        public string PreconfigurationHvacActuator2 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 2);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 2);} } 
        public string PreconfigurationHvacActuator3 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 3);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 3);} } 
        public string PreconfigurationHvacActuator4 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 4);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 4);} } 
        public string PreconfigurationHvacActuator5 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 5);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 5);} } 
        public string PreconfigurationHvacActuator6 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 6);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 6);} } 
        public string PreconfigurationHvacActuator7 { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 7);} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value, ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.HvacActuator, (short) 7);} } 
        /// <summary>
        /// Maps the stored string to a bool. The getter returns true only when the value equals
        /// "1", and the setter writes "1" for true and an empty string for false. Example: setting
        /// false then reading gives false, and a stored "0" or any other text besides "1" also
        /// reads as false.
        /// </summary>
        public bool PreconfigurationDoBindings { get { return zenneNor.Business.BusinessUtilities.GetSinglePreconfigurationValue(this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.DoBindings).Equals("1");} set { zenneNor.Business.BusinessUtilities.SetSinglePreconfigurationValue(value == true ? "1" : "", ref this._preconfiguration, zenneNor.Business.BusinessEnums.PlugInType.DoBindings);} } 
        
        #endregion

        #region NvWallModuleType
        
        /// <summary>
        /// Wert des wall_module_type.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte WallModuleType 
        { 
            // Returns 255 when the block has no wall module type value. Otherwise the raw value is
            // converted to a string and mapped through BusinessEnums.ToWallModuleType, so the
            // result is whatever byte that mapping gives for the text.
            get 
            { 
                Byte result = 255;
                if (this._WallModuleType_BV != null)
                {
                    result = zenneNor.Business.BusinessEnums.ToWallModuleType(System.Convert.ToString(this._WallModuleType_BV.Value));
                }
                return result;
            } 
            // Without a backing value the assignment is dropped silently. The byte is stored as it
            // is, while the getter reads it back through a string conversion and ToWallModuleType
            // rather than returning the stored byte directly.
            set 
            { 
                if (this._WallModuleType_BV != null)
                {
                    this._WallModuleType_BV.Value = value;
                }
            } 
        }

        /// <summary>
        /// Eigenschaft, die aussagt, ob eine Variable mit dem Namen WallModuleType zum 
        /// Baustein gehört.
        /// </summary>
        public bool WallModuleType_IsAvailable 
        { 
            // True exactly when _WallModuleType_BV is set. Check it before relying on
            // WallModuleType, whose getter falls back to 255 and whose setter does nothing when
            // this is false.
            get 
            { 
                bool result = false;
                if (this._WallModuleType_BV != null)
                {
                    result = true;
                }
                return result;
            } 
        }

        /// <summary>
        /// Vom Plugin abgeleitete Zugriffsrechte.
        /// </summary>
        public BusinessEnums.DataAccess WallModuleType_AccessPermission 
        { 
            // Reports None when the value is absent; otherwise it reports the permission held by
            // the backing value itself.
            get 
            { 
                BusinessEnums.DataAccess result = BusinessEnums.DataAccess.None;
                if (this._WallModuleType_BV != null)
                {
                    result = this._WallModuleType_BV.AccessPermission;
                }
                return result;
            } 
        }

        #endregion
    }
}
