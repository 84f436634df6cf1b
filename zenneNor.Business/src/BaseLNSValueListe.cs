/*
 * Builds a flat list of values from one LNS configuration property by splitting its raw byte array
 * according to a scope definition read from a ResourceFileScopes XML element, and writes edited
 * values back into that byte array. The static factories find the configuration property and its
 * matching scope element. The private Create overloads then walk the scope children, expanding bit
 * fields into several items and unions into a fixed number of slots. The property kept in _baseCP
 * is shared by Save, ResetListe and RecreateUnionItems, so those only work on lists built from a
 * found property with a populated scope. RecreateScopes and RecreateUnionItems rebuild all or part
 * of the items later, reusing the access permission of the first item.
 */
using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    internal class BaseLNSValueListe : List<BaseValue>
    {
        #region Fields

        /// <summary>
        /// Wrapper around the configuration property whose byte array backs the items. It stays
        /// null when the property index is zero or the scope element has no children, which makes
        /// Save and ResetListe do nothing.
        /// </summary>
        private BaseLNSConfigurationProperty _baseCP;

        #endregion

        #region Properties

        /// <summary>
        /// The list carries one permission for all its items, read from the first item. An empty
        /// list or a null first slot yields None instead of throwing.
        /// </summary>
        internal BusinessEnums.DataAccess AccessPermission
        {
            get
            {
                if (this.Count > 0 && this[0] != null)
                {
                    return this[0].AccessPermission;
                }

                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion

        #region Methods

        private BaseLNSValueListe()
            : base()
        {
        }

        /// <summary>
        /// Unlike AccessPermission, this reads the first item without checks. Callers need a
        /// non-empty list whose first slot is not null, otherwise the indexer or the property
        /// access throws.
        /// </summary>
        private BusinessEnums.DataAccess GetCurrentAccessPermission()
        {
            return this[0].AccessPermission;
        }

        /// <summary>
        /// Factory for properties tied to a principal network variable. A zero index from
        /// GetConfigPropertyIndex counts as not configured and, like a null pincipalNVInfo or a
        /// scope element without children, leaves an empty list with no _baseCP. Otherwise the
        /// scope element is matched by ProgramID, Scope and Index, plus BaseType when useBaseType
        /// is set. The items are then cut from the property's raw bytes with the user's permission
        /// for this property.
        /// </summary>
        internal static BaseLNSValueListe Create(string configPropertyName, LcaConfigProperties configProperties, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, BaseLNSPincipalNVInfo pincipalNVInfo, int pincipalNVIndex, bool useBaseType, LoginProfile loggedUser)
        {
            BaseLNSValueListe bavalueListe = new BaseLNSValueListe();
            int configPropertyIndex = BaseValue.GetConfigPropertyIndex(configPropertyName, configNodePlugIn);
            if (configPropertyIndex != 0)
            {
                LcaConfigProperty configProperty = configProperties[configPropertyIndex];
                if (pincipalNVInfo != null)
                {
                    // With useBaseType the matched element must also carry a BaseType equal to the
                    // property name followed by ".PincipalNV", so a property named Temp needs
                    // Temp.PincipalNV.
                    XElement scopes = (useBaseType ? BaseLNSValueListe.GetScopes(pincipalNVInfo, resourceFileScopes, configPropertyName) : BaseLNSValueListe.GetScopes(pincipalNVInfo, resourceFileScopes));
                    if (scopes.HasElements)
                    {
                        bavalueListe._baseCP = BaseLNSConfigurationProperty.Create(configProperty);
                        // The property value is cast to byte[], so it must be a byte array. No
                        // union type collection is passed, so any union in these scopes must name
                        // its type through UnionTypeItemIdx, or CreateUnionItems throws.
                        bavalueListe.Create((byte[])bavalueListe._baseCP.Value, scopes, loggedUser.GetDataAccessPermission(configPropertyName, configNodePlugIn), "");
                    }
                }
            }
            return bavalueListe;
        }

        /// <summary>
        /// Overload without BaseType filtering: the empty name selects the
        /// ProgramID/Scope/Index-only match in the overload below.
        /// </summary>
        private static XElement GetScopes(BaseLNSPincipalNVInfo pincipalNVInfo, XElement resourceFileScopes)
        {
            return BaseLNSValueListe.GetScopes(pincipalNVInfo, resourceFileScopes, string.Empty);
        }

        private static XElement GetScopes(BaseLNSPincipalNVInfo pincipalNVInfo, XElement resourceFileScopes, string configPropertyName)
        {
            // All attributes are compared as strings, so Scope and Index must appear in the XML
            // exactly as their ToString output. Elements missing any of the attributes are skipped
            // rather than causing an error.
            var matches = (!string.IsNullOrWhiteSpace(configPropertyName)) ? resourceFileScopes.Elements().Where(k => k.Attribute("ProgramID") != null && k.Attribute("ProgramID").Value.Equals(pincipalNVInfo.ProgramID) && k.Attribute("Scope") != null && k.Attribute("Scope").Value.Equals(pincipalNVInfo.Scope.ToString()) && k.Attribute("Index") != null && k.Attribute("Index").Value.Equals(pincipalNVInfo.Index.ToString()) && k.Attribute("BaseType") != null && k.Attribute("BaseType").Value.Equals(configPropertyName + ".PincipalNV")) : resourceFileScopes.Elements().Where(k => k.Attribute("ProgramID") != null && k.Attribute("ProgramID").Value.Equals(pincipalNVInfo.ProgramID) && k.Attribute("Scope") != null && k.Attribute("Scope").Value.Equals(pincipalNVInfo.Scope.ToString()) && k.Attribute("Index") != null && k.Attribute("Index").Value.Equals(pincipalNVInfo.Index.ToString()));
            if (!matches.Any<XElement>())
            {
                if (!string.IsNullOrWhiteSpace(configPropertyName))
                {
                    configPropertyName = "BaseType (" + configPropertyName + ".PincipalNV), ";
                }
                // No match is an error, not an empty result. configPropertyName is reused as a
                // message fragment, so the BaseType part appears only when a name was given.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException(string.Concat(new object[] { "Keine Definition für die ProgramID (", pincipalNVInfo.ProgramID, "), ", configPropertyName, "Scope (", pincipalNVInfo.Scope, ") und Index (", pincipalNVInfo.Index, ") in der aktuellen ResourceFileScopes-Datei gefunden." })), "BaseLNSValueListe.GetScopes");
            }
            // When several elements match, the first in document order wins.
            return matches.First<XElement>();
        }

        internal XElement RecreateScopes(BaseLNSPincipalNVInfo pincipalNVInfo, XElement resourceFileScopes)
        {
            return this.RecreateScopes(pincipalNVInfo, resourceFileScopes, string.Empty);
        }

        /// <summary>
        /// Looks up the scope element again and replaces every item from it, returning the element
        /// so the caller can reuse it.
        /// </summary>
        internal XElement RecreateScopes(BaseLNSPincipalNVInfo pincipalNVInfo, XElement resourceFileScopes, string configPropertyName)
        {
            XElement scopes = BaseLNSValueListe.GetScopes(pincipalNVInfo, resourceFileScopes, configPropertyName);
            this.RecreateScopes(scopes);
            return scopes;
        }

        internal void RecreateScopes(XElement scopes)
        {
            // Read before Clear, because after clearing there is no first item to take the
            // permission from.
            BusinessEnums.DataAccess currentAccessPermission = this.GetCurrentAccessPermission();
            this.Clear();
            // A scope element without children leaves the list empty.
            if (scopes.HasElements)
            {
                this.Create(scopes, currentAccessPermission);
            }
        }

        /// <summary>
        /// Unlike the byte-array overload, each child becomes exactly one item built from the XML
        /// element alone. No raw bytes are read, and bit-field or union flags are not evaluated.
        /// </summary>
        private void Create(XElement structItemsScopes, BusinessEnums.DataAccess dataAccess)
        {
            BaseValue item = null;
            foreach (XElement element in structItemsScopes.Elements())
            {
                item = BaseValue.Create(BaseLNSConfigurationProperty.Create(element), dataAccess);
                this.Add(item);
            }
        }

        /// <summary>
        /// Looks up the scope element whose BaseType equals the property name. A zero property
        /// index leaves an empty list, while a found index without a matching scope element throws
        /// from GetScopes.
        /// </summary>
        internal static BaseLNSValueListe Create(string configPropertyName, LcaConfigProperties configProperties, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, LoginProfile loggedUser)
        {
            BaseLNSValueListe bavalueListe = new BaseLNSValueListe();
            int configPropertyIndex = BaseValue.GetConfigPropertyIndex(configPropertyName, configNodePlugIn);
            if (configPropertyIndex != 0)
            {
                bavalueListe.Create(configProperties[configPropertyIndex], configPropertyName, resourceFileScopes, loggedUser.GetDataAccessPermission(configPropertyName, configNodePlugIn), "");
            }
            return bavalueListe;
        }

        /// <summary>
        /// Same as the previous factory, but forwards unionTypeCollection, which supplies the types
        /// of unions that have no UnionTypeItemIdx.
        /// </summary>
        internal static BaseLNSValueListe Create(string configPropertyName, LcaConfigProperties configProperties, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, LoginProfile loggedUser, string unionTypeCollection)
        {
            BaseLNSValueListe bavalueListe = new BaseLNSValueListe();
            int configPropertyIndex = BaseValue.GetConfigPropertyIndex(configPropertyName, configNodePlugIn);
            if (configPropertyIndex != 0)
            {
                bavalueListe.Create(configProperties[configPropertyIndex], configPropertyName, resourceFileScopes, loggedUser.GetDataAccessPermission(configPropertyName, configNodePlugIn), unionTypeCollection);
            }
            return bavalueListe;
        }

        /// <summary>
        /// Skips the index lookup and the user permission: the caller supplies the property and the
        /// access level directly.
        /// </summary>
        internal static BaseLNSValueListe CreateFromCP(LcaConfigProperty configProperty, string configPropertyName, XElement resourceFileScopes, BusinessEnums.DataAccess dataAccess)
        {
            BaseLNSValueListe bavalueListe = new BaseLNSValueListe();
            bavalueListe.Create(configProperty, configPropertyName, resourceFileScopes, dataAccess, "");
            return bavalueListe;
        }

        /// <summary>
        /// Matches on BaseType only. RecreateUnionItems also applies it to an already selected
        /// scope element to find a nested union by name.
        /// </summary>
        private static XElement GetScopes(string configPropertyName, XElement resourceFileScopes)
        {
            var matches = resourceFileScopes.Elements().Where(k => k.Attribute("BaseType") != null && k.Attribute("BaseType").Value.Equals(configPropertyName));
            if (!matches.Any<XElement>())
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Keine Definition für BaseType (" + configPropertyName + ") in der aktuellen ResourceFileScopes-Datei gefunden."), "BaseLNSValueListe.GetScopes");
            }
            return matches.First<XElement>();
        }

        /// <summary>
        /// _baseCP is set only when the scope element has children, so a childless definition
        /// leaves the list empty and unsaveable.
        /// </summary>
        private void Create(LcaConfigProperty configProperty, string configPropertyName, XElement resourceFileScopes, BusinessEnums.DataAccess dataAccess, string unionTypeCollection = "")
        {
            XElement scopes = BaseLNSValueListe.GetScopes(configPropertyName, resourceFileScopes);
            if (scopes.HasElements)
            {
                this._baseCP = BaseLNSConfigurationProperty.Create(configProperty);
                this.Create((byte[])this._baseCP.Value, scopes, dataAccess, unionTypeCollection);
            }
        }

        /// <summary>
        /// Items are appended in the order of the scope children. A union that takes its type from
        /// UnionTypeItemIdx reads an item that must already be in the list at that index, so the
        /// discriminator has to come earlier.
        /// </summary>
        private void Create(byte[] rawValueCP, XElement structItemsScopes, BusinessEnums.DataAccess dataAccess, string unionTypeCollection = "")
        {
            BaseValue item = null;
            // IsUnion counts only when present, not blank and parsing as true. Convert.ToBoolean
            // accepts true or false in any case and throws FormatException on other text. A union
            // at the root makes the whole property one union, so its children are not processed
            // one by one here.
            if (structItemsScopes.Attribute("IsUnion") != null && !string.IsNullOrWhiteSpace(structItemsScopes.Attribute("IsUnion").Value) && Convert.ToBoolean(structItemsScopes.Attribute("IsUnion").Value))
            {
                this.CreateUnionItems(rawValueCP, structItemsScopes, dataAccess, unionTypeCollection, -1);
                return;
            }
            foreach (XElement element in structItemsScopes.Elements())
            {
                if (element.Attribute("IsBitField") != null && !string.IsNullOrWhiteSpace(element.Attribute("IsBitField").Value) && Convert.ToBoolean(element.Attribute("IsBitField").Value))
                {
                    // One bit-field element expands into several items, appended in the order
                    // returned.
                    BaseLNSBitFields.CreateAsPartOfStructure(rawValueCP, element, dataAccess).ForEach(new Action<BaseValue>(this.Add));
                }
                else if (element.Attribute("IsUnion") != null && !string.IsNullOrWhiteSpace(element.Attribute("IsUnion").Value) && Convert.ToBoolean(element.Attribute("IsUnion").Value))
                {
                    this.CreateUnionItems(rawValueCP, element, dataAccess, unionTypeCollection, -1);
                }
                else
                {
                    // Each plain member gets one item built from the raw bytes and its scope
                    // element.
                    item = BaseValue.Create(BaseLNSConfigurationProperty.Create(rawValueCP, element), dataAccess);
                    this.Add(item);
                }
            }
        }

        /// <summary>
        /// Bounds-checked read: indexes at or beyond Count give false instead of throwing, and
        /// padded union slots give false because they hold null.
        /// </summary>
        internal bool ItemIsNotNull(int item)
        {
            if (this.Count <= item)
            {
                return false;
            }
            return (this[item] != null);
        }

        /// <summary>
        /// Writes changed items back into the property's byte array. Consecutive bit-field items
        /// are collected into one BaseLNSBitFields group, which is written as a unit when another
        /// group, a plain item or the end of the list is reached. Plain items write themselves
        /// through their own configuration property. isDirty records whether any write changed
        /// something.
        /// </summary>
        internal void Save(ref List<string> entitiesForWriting)
        {
            if (this._baseCP != null && this.Count > 0)
            {
                bool isDirty = false;
                byte[] rawValueCP = (byte[])this._baseCP.Value;
                object value = null;
                BaseLNSBitFields bbitFields = null;
                // Null slots, such as union padding, are skipped and do not close an open
                // bit-field group.
                foreach (BaseValue cur in this)
                {
                    if (cur != null)
                    {
                        // A bit-field item is recognised by its AdditionalValues being a
                        // BaseLNSBitField. Everything else is cast to
                        // BaseLNSConfigurationProperty, so each non-null item must carry one of
                        // these two.
                        if (cur.AdditionalValues is BaseLNSBitField)
                        {
                            if (bbitFields == null)
                            {
                                // The first bit-field item, or the first after a flush, opens a
                                // group; later ones join it while ItemBelongsToBitFields is true.
                                bbitFields = BaseLNSBitFields.CreateAsPartOfStructure(cur);
                                continue;
                            }
                            if (bbitFields.ItemBelongsToBitFields(cur))
                            {
                                bbitFields.Add(cur);
                                continue;
                            }
                            // A bit-field item from another group first flushes the current group
                            // into rawValueCP, then starts a new group with itself.
                            if (bbitFields.Save(rawValueCP) && isDirty == false)
                            {
                                isDirty = true;
                            }
                            bbitFields = BaseLNSBitFields.CreateAsPartOfStructure(cur);
                            continue;
                        }
                        else
                        {

                            // A plain item ends any open group, which is flushed before the plain
                            // item writes.
                            if (bbitFields != null)
                            {
                                if (bbitFields.Save(rawValueCP) && isDirty == false)
                                {
                                    isDirty = true;
                                }
                                bbitFields = null;
                            }
                            value = cur.Value;
                            // Save can change both value and rawValueCP through ref. When it
                            // reports a change, the possibly adjusted value is copied back into
                            // the item.
                            if (((BaseLNSConfigurationProperty)cur.AdditionalValues).Save(ref value, ref rawValueCP))
                            {
                                cur.Value = value;
                                if (isDirty == false)
                                {
                                    isDirty = true;
                                }
                            }
                        }
                    }
                }
                // The last group has no following item to trigger its flush, so it is written
                // here.
                if (bbitFields != null)
                {
                    if (bbitFields.Save(rawValueCP) && isDirty == false)
                    {
                        isDirty = true;
                    }
                    bbitFields = null;
                }
                // Only a changed byte array is saved through the property; an unchanged one is
                // only registered through UpdateEntitiesForWritingList. Both paths receive the
                // caller's entitiesForWriting list.
                if (isDirty)
                {
                    this._baseCP.Save(ref entitiesForWriting);
                    return;
                }
                this._baseCP.UpdateEntitiesForWritingList(ref entitiesForWriting);
            }
        }

        /// <summary>
        /// Convenience overload: the list of entities to write is discarded after the call.
        /// </summary>
        internal void Save()
        {
            List<string> entitiesForWriting = new List<string>();
            this.Save(ref entitiesForWriting);
        }

        /// <summary>
        /// Delegates the reset to the backing property without touching the items here. A list
        /// without _baseCP does nothing.
        /// </summary>
        internal void ResetListe()
        {
            if (this._baseCP != null)
            {
                this._baseCP.ResetItemsAndSave();
            }
        }

        /// <summary>
        /// Joins item values from fromItem to toItem inclusive and stops at the first missing or
        /// null slot. For example, with items 0 to 2 set and item 3 null, the range 0 to 5 adds
        /// three values. An unset first slot gives an empty string.
        /// </summary>
        internal string ToCommaSeparatedValues(int fromItem, int toItem)
        {
            string csvValues = string.Empty;
            for (int i = fromItem; i <= toItem; i++)
            {
                if (!this.ItemIsNotNull(i))
                {
                    break;
                }
                BusinessUtilities.AddValueToCommaSeparatedValues(Convert.ToString(this[i].Value), ref csvValues);
            }
            return csvValues;
        }

        /// <summary>
        /// Assigns items fromItem to toItem inclusive from the comma-separated text by position,
        /// and stops at the first missing or null slot.
        /// </summary>
        internal void FromCommaSeparatedValues(object values, int fromItem, int toItem, int maxItem)
        {
            for (int i = fromItem; i <= toItem; i++)
            {
                int valueIndex;
                if (!this.ItemIsNotNull(i))
                {
                    break;
                }
                // Indexes at or above maxItem are shifted down once, so a second block reads from
                // the start of the values. With maxItem 4, items 4 to 7 read values 0 to 3, just
                // as items 0 to 3 do.
                valueIndex = i >= maxItem ? i - maxItem : i;
                this[i].Value = BusinessUtilities.GetValueFromCommaSeparatedValues(Convert.ToString(values), valueIndex);
            }
        }

        /// <summary>
        /// Produces the tag-wrapped entry that GetUnionTypeFromCollection parses. Several such
        /// entries in one string form a union type collection.
        /// </summary>
        internal static string CreateUnionTypeItem(string unionName, string type)
        {
            return "<" + unionName + ">" + type + "</" + unionName + ">";
        }

        /// <summary>
        /// Returns the text between the start tag for unionName and the next end tag. A blank
        /// collection or one lacking either tag gives an empty string. Example: for entries U1
        /// typed A and U2 typed B, asking for U2 cuts from U2's start tag, stops before its end tag
        /// and removes the start tag, leaving B.
        /// </summary>
        private static string GetUnionTypeFromCollection(string unionTypeCollection, string unionName)
        {
            string result = string.Empty;
            string startTag = "<" + unionName + ">";
            string endTag = "</" + unionName + ">";
            if (!string.IsNullOrWhiteSpace(unionTypeCollection) && unionTypeCollection.Contains(startTag) && unionTypeCollection.Contains(endTag))
            {
                unionTypeCollection = unionTypeCollection.Substring(unionTypeCollection.IndexOf(startTag));
                unionTypeCollection = unionTypeCollection.Substring(0, unionTypeCollection.IndexOf(endTag));
                result = unionTypeCollection.Replace(startTag, "");
            }
            return result;
        }

        /// <summary>
        /// Adds the items of one union member chosen by its type, then pads with null up to
        /// MaxItemsCount, so a union always occupies the same number of slots whatever type is
        /// active. With offsetItem -1 the items are appended. With an offset they overwrite
        /// existing slots from there on, which keeps the indexes of later items stable when the
        /// union type changes.
        /// </summary>
        private void CreateUnionItems(byte[] rawValueCP, XElement unionRootScopes, BusinessEnums.DataAccess dataAccess, string unionTypeCollection, int offsetItem = -1)
        {
            string unionType = string.Empty;
            // With UnionTypeItemIdx, the type is the current value of an earlier item in this
            // list. Any failure, including an index outside the list or a blank value, is rethrown
            // as one ValtevelException that names the index.
            if (unionRootScopes.Attribute("UnionTypeItemIdx") != null)
            {
                try
                {
                    unionType = Convert.ToString(this[Convert.ToInt32(unionRootScopes.Attribute("UnionTypeItemIdx").Value)].Value);
                    if (string.IsNullOrWhiteSpace(unionType))
                    {
                        throw new Exception("unionType ist leer.");
                    }
                }
                catch (Exception ex)
                {
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Es konnte kein Union-Typ für '" + unionRootScopes.Attribute("BaseType").Value + "' ermittelt werden. Prüfen Sie die entsprechende ResourceFileScopes-Datei." + Environment.NewLine + "UnionTypeItemIdx = '" + unionRootScopes.Attribute("UnionTypeItemIdx").Value + "'", ex), "BaseLNSValueListe.CreateUnionItems");
                }
            }
            else
            {
                // Without that attribute, the type comes from the caller's collection, keyed by
                // the union's BaseType, and a blank result is an error.
                unionType = BaseLNSValueListe.GetUnionTypeFromCollection(unionTypeCollection, unionRootScopes.Attribute("BaseType").Value);
                if (string.IsNullOrWhiteSpace(unionType))
                {
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Es konnte kein Union-Typ für '" + unionRootScopes.Attribute("BaseType").Value + "' aus UnionTypeCollection ermittelt werden. Prüfen Sie die FetchLNS- oder ChangeUnionTyp-Methode des entsprechenden Cyrelia." + Environment.NewLine + "UnionTypeCollection = " + unionTypeCollection), "BaseLNSValueListe.CreateUnionItems");
                }
            }
            int maxItemsCount = 0;
            // A missing or non-numeric MaxItemsCount attribute surfaces as one ValtevelException.
            try
            {
                maxItemsCount = Convert.ToInt32(unionRootScopes.Attribute("MaxItemsCount").Value);
            }
            catch
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Es konnte kein MaxItemsCount-Wert für '" + unionRootScopes.Attribute("BaseType").Value + "' ermittelt werden. Prüfen Sie die entsprechende ResourceFileScopes-Datei."), "BaseLNSValueListe.CreateUnionItems");
            }
            // Only children whose UnionType equals the chosen type are built, and at least one
            // must exist.
            var unionScopes = unionRootScopes.Elements().Where(k => k.Attribute("UnionType").Value.Equals(unionType));
            if (!unionScopes.Any<XElement>())
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Es konnten keine Scopes mit Union-Typ '" + unionType + "' für '" + unionRootScopes.Attribute("BaseType").Value + "' gefunden werden. Prüfen Sie die entsprechende ResourceFileScopes-Datei."), "BaseLNSValueListe.CreateUnionItems");
            }
            BaseValue item = null;
            int itemsCount = 0;
            foreach (XElement element in unionScopes)
            {
                // Overwrite mode: slots from offsetItem on must already exist, otherwise the
                // indexer throws. Plain items are built from the element alone, without the raw
                // bytes, while bit fields still read rawValueCP.
                if (offsetItem > -1)
                {
                    if (element.Attribute("IsBitField") != null && !string.IsNullOrWhiteSpace(element.Attribute("IsBitField").Value) && Convert.ToBoolean(element.Attribute("IsBitField").Value))
                    {
                        foreach (BaseValue bitFieldItem in BaseLNSBitFields.CreateAsPartOfStructure(rawValueCP, element, dataAccess))
                        {
                            base[offsetItem] = bitFieldItem;
                            offsetItem++;
                            itemsCount++;
                        }
                        continue;
                    }
                    item = BaseValue.Create(BaseLNSConfigurationProperty.Create(element), dataAccess);
                    base[offsetItem] = item;
                    offsetItem++;
                    itemsCount++;
                }
                else
                {
                    if (element.Attribute("IsBitField") != null && !string.IsNullOrWhiteSpace(element.Attribute("IsBitField").Value) && Convert.ToBoolean(element.Attribute("IsBitField").Value))
                    {
                        foreach (BaseValue bitFieldItem in BaseLNSBitFields.CreateAsPartOfStructure(rawValueCP, element, dataAccess))
                        {
                            base.Add(bitFieldItem);
                            itemsCount++;
                        }
                        continue;
                    }
                    // Append mode builds plain items from the raw bytes, as on the non-union path.
                    item = BaseValue.Create(BaseLNSConfigurationProperty.Create(rawValueCP, element), dataAccess);
                    base.Add(item);
                    itemsCount++;
                }
            }
            // The member's item count must fit into MaxItemsCount; for example, 6 items against a
            // maximum of 5 throws.
            if (itemsCount > maxItemsCount)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException(string.Concat(new object[] { "Die Zahl der ermittelten Scopes mit Union-Typ '", unionType, "' übeschreitet den MaxItemsCount-Wert für '", unionRootScopes.Attribute("BaseType").Value, "' ( ", itemsCount, " > ", maxItemsCount, "). Prüfen Sie die entsprechende ResourceFileScopes-Datei." })), "BaseLNSValueListe.CreateUnionItems");
            }
            // Remaining slots are filled with null: MaxItemsCount 5 with 3 built items gives 2
            // null slots, 5 slots in total.
            for (maxItemsCount -= itemsCount; maxItemsCount > 0; maxItemsCount--)
            {
                if (offsetItem > -1)
                {
                    base[offsetItem] = null;
                    offsetItem++;
                }
                else
                {
                    base.Add(null);
                }
            }
        }

        /// <summary>
        /// Rebuilds a root-level union from offset 0, taking the type from the collection, so the
        /// union's slots are overwritten starting at the first one.
        /// </summary>
        internal void RecreateUnionItems(string configPropertyName, XElement resourceFileScopes, string unionTypeCollection)
        {
            this.RecreateUnionItems(configPropertyName, string.Empty, resourceFileScopes, unionTypeCollection, 0);
        }

        /// <summary>
        /// Rebuilds a nested union found by unionName at the given offset. With no collection, the
        /// union must define UnionTypeItemIdx, otherwise CreateUnionItems throws.
        /// </summary>
        internal void RecreateUnionItems(string configPropertyName, string unionName, XElement resourceFileScopes, int offsetItem)
        {
            this.RecreateUnionItems(configPropertyName, unionName, resourceFileScopes, string.Empty, offsetItem);
        }

        /// <summary>
        /// Needs a list with _baseCP set and a non-null first item, since it reads both the raw
        /// bytes and the current permission. The selected element must be a union with children.
        /// </summary>
        internal void RecreateUnionItems(string configPropertyName, string unionName, XElement resourceFileScopes, string unionTypeCollection, int offsetItem)
        {
            XElement scopes = BaseLNSValueListe.GetScopes(configPropertyName, resourceFileScopes);
            // The nested union is searched among the children of the property's scope element by
            // its BaseType.
            XElement item = (!string.IsNullOrWhiteSpace(unionName)) ? BaseLNSValueListe.GetScopes(unionName, scopes) : scopes;
            if (!item.HasElements || item.Attribute("IsUnion") == null || string.IsNullOrWhiteSpace(item.Attribute("IsUnion").Value) || !Convert.ToBoolean(item.Attribute("IsUnion").Value))
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Es konnten keine Scopes- oder keine Union-Definition für '" + item.Attribute("BaseType").Value + "' in der aktuellen ResourceFileScopes-Datei gefunden werden."), "BaseLNSValueListe.RecreateUnionItems");
            }
            this.CreateUnionItems((byte[])this._baseCP.Value, item, this.GetCurrentAccessPermission(), unionTypeCollection, offsetItem);
        }
        #endregion
    }
}
