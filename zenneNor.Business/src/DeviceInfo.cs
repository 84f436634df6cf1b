/*
 * Read-only view of one device's data, obtained through Get from an LNS session. Every property
 * forwards to the wrapped BaseLNSDeviceInfo and returns an empty string when no wrapper was
 * loaded. No wrapper is loaded when Get is called with any technology type other than LNS, so
 * callers do not need to check for a missing wrapper themselves.
 */
using System;
using System.Xml.Linq;

namespace zenneNor.Business
{
   public class DeviceInfo
   {
      /// <summary>
      /// Stays null unless Get ran with the LNS technology type, which is why every property checks
      /// it before forwarding.
      /// </summary>
      private BaseLNSDeviceInfo _baseLNSDeviceInfo;

		#region Properties

		public string DeviceName
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.DeviceName; 
				}
			}
		}
		public string UntersystemPfad
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.UntersystemPfad; 
				}
			}
		}
		public string Kanal
		{
			get
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.Kanal;
				}
			}
		}
		public string GeraetevorlageName
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.GeraetevorlageName; 
				}
			}
		}
		public string ProgramID
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.ProgramID; 
				}
			}
		}
		public string NeuronID
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.NeuronID; 
				}
			}
		}
		public string DomainID
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.DomainID; 
				}
			}
		}
		public string SubnetNodeID
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.SubnetNodeID; 
				}
			}
		}
		public string Status
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.Status; 
				}
			}
		}
		public string FirmwareVersion
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.FirmwareVersion; 
				}
			}
		}
		public string HardwareVersion
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.HardwareVersion; 
				}
			}
		}
		public string SoftwareVersion
		{
			get 
			{
				if (_baseLNSDeviceInfo == null)
				{
					return string.Empty;
				}
				else
				{
					return _baseLNSDeviceInfo.SoftwareVersion; 
				}
			}
		}

		#endregion Properties

		private DeviceInfo()
      {
      }

		/// <summary>
		/// When techType is LNS, baseTechSession must hold a BaseLNSSession; otherwise the cast
		/// throws and the error is wrapped like any other failure. For other technology types the
		/// method returns an instance with no data, whose properties all yield empty strings.
		/// </summary>
		public static DeviceInfo Get(BusinessEnums.TechType techType, ref object baseTechSession, string filter, bool forceRead, XElement resourceFileScopes, XElement configDevicesFile)
		{
			try
			{
				DeviceInfo entity = new DeviceInfo();
				if (techType == BusinessEnums.TechType.LNS)
				{
					// filter, forceRead and the two XML elements are passed straight to the
					// session; this class does not read them itself.
					entity._baseLNSDeviceInfo = ((BaseLNSSession)baseTechSession).GetDeviceInfo(filter, forceRead, resourceFileScopes, configDevicesFile);
				}
				return entity;
			}
			catch (Exception exception)
			{
				// Any failure, including a failed cast, is rethrown as the result of
				// CreateValtevelException, which wraps a ValtevelTechException tagged with this
				// method's name.
				throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", exception), "DeviceInfo.Get");
			}
		}
   }
}
