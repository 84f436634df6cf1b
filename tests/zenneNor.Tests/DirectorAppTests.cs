using System;
using System.IO;
using System.Runtime.CompilerServices;
using Echelon.LNS.Interop;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    // DirectorApp (cylenorDL110.aspx): rules of BaseLNSDatabase, run against the LNS stand-in.
    public class DirectorAppBusinessTests
    {
        private static string XifFile(string name, [CallerFilePath] string thisFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(thisFile), "..", "..", "004_zenneNor", "src", "XIF", name);
        }

        // Job D7: at most 60 cylenorDL devices per database; the 61st is refused.
        [Fact]
        public void CreateDevices_The61stDeviceIsRefused()
        {
            object app = null;
            string name = "DirTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BaseLNSDatabase db = BaseLNSDatabase.Create(name, Path.GetTempPath(), 0, ref app);
            try
            {
                db.CreateCylenorDLDevices(XifFile("SL331110EC_03.XIF"), "Room", 60, XifFile("SC133950EC_E1_FT.XIF"));
                db.CylenorDLDevices = null;
                Assert.Equal(60, db.CylenorDLDevices.Count);
                Assert.Equal("Room", db.CylenorDLDevices.NamePrefix);
                Assert.True(db.CylenorDLDevices.BACnetConnection);
                Assert.False(db.CanAddDevices);

                ValtevelFachException refused = Assert.Throws<ValtevelFachException>(() => db.CreateCylenorDLDevices(XifFile("SL331110EC_03.XIF"), "Room", 1, string.Empty));
                Assert.Contains("key=\"26\"", refused.Message);
                db.CylenorDLDevices = null;
                Assert.Equal(60, db.CylenorDLDevices.Count);
            }
            finally
            {
                BaseLNSDatabase.Delete(name, ref app);
            }
        }

        // Job D9 (service pin): a service pin message while the event is on gives the Neuron ID that
        // commissions the selected device.
        [Fact]
        public void ServicePin_GivesTheNeuronIdThatCommissionsTheDevice()
        {
            object app = null;
            string name = "DirTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BaseLNSDatabase db = BaseLNSDatabase.Create(name, Path.GetTempPath(), 0, ref app);
            try
            {
                db.CreateCylenorDLDevices(XifFile("SL331110EC_03.XIF"), "Room", 1, string.Empty);
                db.SelectedCylenorDLDevice = "Room_1";
                Assert.Equal("000000000000", db.SelectedCylenorDLDeviceID);

                db.BeginServicePinEvent(app);
                string pressed = new LcaObjectServerClass().Networks[name].ServicePin();
                Assert.Equal(pressed, db.ServicePinNeuronId);
                db.CommissionCylenorDLDevice(db.ServicePinNeuronId, XifFile("SL331110EC_03.APB"), null, null);
                db.EndServicePinEvent();

                Assert.Equal(pressed, db.SelectedCylenorDLDeviceID);
                Assert.Equal("OK", db.CylenorDLDevices[0].DeviceStatus);
            }
            finally
            {
                BaseLNSDatabase.Delete(name, ref app);
            }
        }
    }
}
