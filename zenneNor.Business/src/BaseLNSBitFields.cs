/*
 * Splits the raw byte value of an LNS configuration property, or one item inside a structured raw
 * value, into separate bit-field values, using the element layout from a ResourceFileScopes XML
 * file. Each child element there becomes a BaseLNSBitField, whose Offset and Length pick its bits
 * out of the raw value; it is then wrapped in a BaseValue and added to this list. On saving, the
 * bit fields' values are written back in list order to form a new raw byte array. That array goes
 * either to the owning configuration property or into a caller's structure buffer at the item's
 * StructItemOffset.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Echelon.LNS.Interop;


namespace zenneNor.Business
{
  internal class BaseLNSBitFields : List<BaseValue>
  {
    /// <summary>
    /// Set only by the config-property path of Create, so only lists built that way can be saved
    /// through Save(ref entitiesForWriting).
    /// </summary>
    private BaseLNSConfigurationProperty _baseCP;

    private BaseLNSBitFields() { }


    #region Private members of Create
    /// <param name="resourceFileScopes">ResourceFileScopes</param>
    private void Create(LcaConfigProperty configProperty, string configPropertyName, XElement resourceFileScopes, BusinessEnums.DataAccess dataAccess)
    {
      // Selects scope elements whose BaseType attribute equals the property name; only the first
      // match is used.
      IEnumerable<XElement> scopesBaseNode = resourceFileScopes.Elements().Where(k => k.Attribute("BaseType").Value.Equals(configPropertyName));

      if (scopesBaseNode.Any())
      {
        var scopesBaseType = scopesBaseNode.First();   // Die Strukturelemente in ResourceFileScopes
        // A matching scope without child elements leaves the list empty and _baseCP null.
        if (scopesBaseType.HasElements)
        {
          //
          // Erstellung BaseLNSConfigurationProperty um einzelne 
          // BaseValues für jedes Bitfeld (baseLNSBitField) zu bilden
          //
          _baseCP = BaseLNSConfigurationProperty.Create(configProperty);
          // Any failure while decoding is replaced by a ValtevelException naming the property, and
          // the inner cause is dropped.
          try
          {
            Create((byte[])_baseCP.Value, scopesBaseType, dataAccess);
          }
          catch
          {
            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Scopes-Initialisierung für CP '" + configPropertyName + "'."), "BaseLNSBitFields.Create");
          }
        }
      }
    }


    /// <summary>
    /// Wird aufgrund der Stukturelemente in der ResourceFileScopes-Datei (Bitfelder) durchgelaufen und 
    /// jede Gruppe von Elementen wird in einzelne BaseValues gebracht
    /// </summary>
    /// <param name="rawValueCP"></param>
    /// <param name="itemsScopes"></param>
    /// <param name="dataAccess"></param> 
    private void Create(byte[] rawValueCP, XElement itemsScopes, BusinessEnums.DataAccess dataAccess)
    {
      BaseLNSBitField baseLNSBitField = null;
      BaseValue item = null;

      // The whole raw value becomes a bit array, and each field reads its slice from it by Offset
      // and Length.
      byte[] templBits = rawValueCP.GetBits();

      
      foreach (XElement w in itemsScopes.Elements())
      {
        baseLNSBitField = BaseLNSBitField.Create(w, dataAccess);
        baseLNSBitField.Value = templBits.GetValueFromBits(baseLNSBitField.Offset, baseLNSBitField.Length);

        item = BaseValue.Create(baseLNSBitField);
        Add(item);
      }
    }
    #endregion Private members of Create

    #region Internals (Create, Copy, Add, Item, Save)
    /// <param name="configProperties">Gesamt-CPs, zu BaseNode gehören </param>
    /// <param name="configNodePlugIn">Gesamt-CPs mit Custom Eigenschaften</param>
    /// <param name="resourceFileScopes">ResourceFileScopes</param>
    /// <param name="loggedUser">Eingeloggt User</param> 
    internal static BaseLNSBitFields Create(string configPropertyName, LcaConfigProperties configProperties, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, LoginProfile loggedUser)
    {
      var item = new BaseLNSBitFields();

      // Nur indexOfConfigProperty immer ermittelt, damit ggf. configNodePlugIn als null übergeben werden konnt
      int indexOfConfigProperty = BaseValue.GetConfigPropertyIndex(configPropertyName, configNodePlugIn);
      // An index of 0 is treated as "not found", so the result is an empty list with no _baseCP,
      // and saving it does nothing.
      if (indexOfConfigProperty != 0)
      {
        item.Create((LcaConfigProperty)configProperties[indexOfConfigProperty], configPropertyName, resourceFileScopes,
                    loggedUser.GetDataAccessPermission(configPropertyName, configNodePlugIn));
      }

      return item;
    }

    /// <summary>
    /// Aufgrund vorder Konvertierung der Template-RawValues in einzelne Bitfield-BaseValues 
    /// wird es neu umkodierert um wieder ein Array von Bytes zu bilden
    /// </summary>
    /// <param name="structItemOffset">Index des ersten Elements im Array,
    /// das nach dem Writing geprueft werden soll</param>
    /// <returns>Kodiertes Array von Bytes</returns>
    private byte[] ConvertToRawValue(ref int structItemOffset)
    {
      byte[] rawTemplate = null;
      if (Count > 0)
      {
        bool isFirst = false;
        byte b = 0;
        byte[] templBits = null;
        foreach (BaseValue i in this)
        {
          if (i != null)
          {

            // Convert.ToByte throws when the value is not numeric or lies outside 0..255, so every
            // field must fit in one byte.
            b = System.Convert.ToByte(i.Value);
            // Only a changed field updates its stored value and can set structItemOffset; the
            // first changed field in list order decides it.
            if (!((BaseLNSBitField)i.AdditionalValues).Value.Equals(b))
            {
              ((BaseLNSBitField)i.AdditionalValues).Value = b;
              if (!isFirst)
              {
                isFirst = true;
                structItemOffset = ((BaseLNSBitField)i.AdditionalValues).StructItemOffset;
              }
            }
            // Bits are appended in list order, each taking its field's Length, for example lengths
            // 3, 5 and 8 give 16 bits. The field Offset is not used here, so the list order must
            // match the bit layout.
            if (templBits == null)
            {
              templBits = b.GetBits(((BaseLNSBitField)i.AdditionalValues).Length);
            }
            else
            {
              templBits = BusinessUtilities.Combine(templBits, b.GetBits(((BaseLNSBitField)i.AdditionalValues).Length));
            }
          }
        }
        // If no field changed, the result stays null, which callers read as "nothing to write".
        if (isFirst)
        {
          rawTemplate = templBits.GetValuesFromBits();
        }
      }

      return rawTemplate;
    }


    internal void Save(ref System.Collections.Generic.List<string> entitiesForWriting)
    {
      if (_baseCP != null)
      {
        int structItemOffset = -1;
        byte[] newRawValue = ConvertToRawValue(ref structItemOffset);
        if (newRawValue != null)
        {
          // Changed fields replace the property's raw value; unchanged fields only update the
          // entities-for-writing list through _baseCP.
          _baseCP.Save(newRawValue, ref entitiesForWriting);
        }
        else
        {
          _baseCP.UpdateEntitiesForWritingList(ref entitiesForWriting);
        }
      }
    }

    internal bool Save(byte[] rawValueCP)
    {
      bool written = false;
      if (rawValueCP != null)
      {
        int structItemOffset = -1;
        byte[] newRawValue = ConvertToRawValue(ref structItemOffset);
        if (newRawValue != null)
        {
          // The re-encoded bytes overwrite rawValueCP starting at the StructItemOffset of the
          // first changed field. This assumes every field in the list shares that offset, as
          // CreateAsPartOfStructure gives them.
          System.Buffer.BlockCopy(newRawValue, 0, rawValueCP, structItemOffset, newRawValue.Length);
          written = true;
        }
      }
      return written;
    }


    /// <summary>
    /// Wraps one existing BaseValue without reading any scopes or raw data.
    /// </summary>
    internal static BaseLNSBitFields CreateAsPartOfStructure(BaseValue bv)
    {
      BaseLNSBitFields item = new BaseLNSBitFields();
      item.Add(bv);
      return item;
    }


    internal static BaseLNSBitFields CreateAsPartOfStructure(byte[] rawValueCP, XElement itemsScopes, BusinessEnums.DataAccess dataAccess)
    {
      var item = new BaseLNSBitFields();
      string _sAttr = string.Empty;
      // The defaults -1 and 0 make a missing or blank attribute fail the check that follows.
      int structItemOffset = -1;
      int structItemLength = 0;

      #region Ermittelung von StructItemOffset und StructItemLength für das BaseLNSBitField
      if (itemsScopes.Attribute("StructItemOffset") != null)
      {
        _sAttr = itemsScopes.Attribute("StructItemOffset").Value;
        if (!string.IsNullOrWhiteSpace(_sAttr))
        {
          structItemOffset = System.Convert.ToInt32(_sAttr);
        }
      }
      if (itemsScopes.Attribute("StructItemLength") != null)
      {
        _sAttr = itemsScopes.Attribute("StructItemLength").Value;
        if (!string.IsNullOrWhiteSpace(_sAttr))
        {
          structItemLength = System.Convert.ToInt32(_sAttr);
        }
      }
      if (structItemOffset < 0 || structItemLength < 1)
      {
        if (itemsScopes.Attribute("BaseType") != null)
        {
          _sAttr = "für '" + itemsScopes.Attribute("BaseType").Value + "'";
        }
        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Die Werte der Attribute 'StructItemOffset' (" + structItemOffset.ToString() + ") und 'StructItemLength' (" + structItemLength.ToString() + ") " + _sAttr + " sind in die entsprechende ResourceFileScopes-Datei nicht definiert."), "BaseLNSBitFields.CreateAsPartOfStructure");
      }

      // The struct item must lie inside the raw value. For example, offset 4 with length 2 needs
      // at least 6 bytes, so a 5-byte value throws.
      if (structItemOffset + structItemLength > rawValueCP.Length)
      {
        if (itemsScopes.Attribute("BaseType") != null)
        {
          _sAttr = "'" + itemsScopes.Attribute("BaseType").Value + "'";
        }
        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Der Wert des BitFields " + _sAttr + " kann nicht aus dem roh Wert der Struktur ermittelt werden: Die Summe von Anfangsindex und Länge des Strukturelements überschreitet die Gesamtlänge des roh Werts (" + structItemOffset.ToString() + " + " + structItemLength.ToString() + " > " + rawValueCP.Length.ToString() + "). Diese Attribute müssen in die entsprechende ResourceFileScopes-Datei angepasst werden."), "BaseLNSBitFields.CreateAsPartOfStructure");
      }

      #endregion Ermittelung von StructItemOffset und StructItemLength für das BaseLNSBitField

      // Only the struct item's bytes are decoded, so field Offsets count from the start of the
      // item, not from the start of the whole structure.
      byte[] bv = BusinessUtilities.Extract(rawValueCP, structItemOffset, structItemLength);

      BaseLNSBitField baseLNSBitField = null;
      BaseValue item1 = null;

      byte[] templBits = bv.GetBits();


      foreach (XElement w in itemsScopes.Elements())
      {
        // Each field receives the item's structItemOffset, which Save(byte[]) and
        // ItemBelongsToBitFields later use.
        baseLNSBitField = BaseLNSBitField.Create(w, structItemOffset, dataAccess);
        baseLNSBitField.Value = templBits.GetValueFromBits(baseLNSBitField.Offset, baseLNSBitField.Length);

        item1 = BaseValue.Create(baseLNSBitField);
        item.Add(item1);
      }

      return item;
    }

    internal bool ItemIsNotNull(int item)
    {
      // An index at or past Count returns false instead of throwing.
      if (Count <= item)
      {
        return false;
      }
      return this[item] != null;

    }

    internal bool ItemBelongsToBitFields(BaseValue item)
    {
      // Membership means the same StructItemOffset as the first element. The list must not be
      // empty, and both AdditionalValues must be BaseLNSBitField, or the cast fails.
      return ((BaseLNSBitField)item.AdditionalValues).StructItemOffset.Equals(((BaseLNSBitField)this[0].AdditionalValues).StructItemOffset);
    }


    #endregion Internals (Create, Copy, Add, Item, Save)
  }
}
