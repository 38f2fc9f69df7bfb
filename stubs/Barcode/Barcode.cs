// Stand-in for the barcode SDK of the handheld scanner (Barcode control and Symbol.Barcode
// types). The device is not here: the settings are only stored, and while EnableScanner is true
// each line read from standard input is one successful read, raised as OnRead on the UI thread.
using System;
using System.Threading;

namespace Symbol
{
    /// <summary>
    /// The stub defines only SUCCESS, while the SDK's Results also carries failure codes, so every
    /// ReaderData this stub raises reports a successful read.
    /// </summary>
    public enum Results { SUCCESS }
}

namespace Symbol.Barcode
{
    public class ReaderData
    {
        public ReaderData(Results result, string text) { this.Result = result; this.Text = text; }
        public Results Result { get; private set; }
        public string Text { get; private set; }
    }

    public class I2OF5 { public enum CheckDigitSchemes { Off } }
    public class MSI { public enum CheckDigitCounts { Off } public enum CheckDigitSchemes { Off } }
    public class UPC { public enum Preambles { None, System } }
}

namespace Barcode
{
    public enum DisabledEnabled { Disabled, Enabled, Default }
    public enum AIM_MODE { INVALID }
    public enum AIM_TYPE { INVALID }
    public enum DPM_MODE { INVALID }
    public enum FOCUS_MODE { INVALID }
    public enum FOCUS_POSITION { INVALID }
    public enum ILLUMINATION_MODE { INVALID }
    public enum INVERSE1D_MODE { INVALID }
    public enum LINEAR_SECURITY_LEVEL { INVALID }
    public enum PICKLIST_MODE { INVALID }
    public enum VIEWFINDER_FEEDBACK { INVALID }
    public enum VIEWFINDER_MODE { INVALID }
    public enum DBP_MODE { INVALID }
    public enum RASTER_MODE { INVALID }
    public enum CodeIdTypes { Off }
    public enum ScanTypes { Decode }

    public class Barcode : IDisposable
    {
        public delegate void ScannerReadEventHandler(object sender, Symbol.Barcode.ReaderData readerData);
        public event ScannerReadEventHandler OnRead;

        public int BufferSize;
        public string DeviceName;
        public readonly DecoderParameters DecoderParameters = new DecoderParameters();
        public readonly ReaderParameters ReaderParameters = new ReaderParameters();
        public readonly ScanParameters ScanParameters = new ScanParameters();

        private bool enabled;
        private SynchronizationContext uiContext;
        private Thread reader;

        public bool EnableScanner {
            get { return this.enabled; }
            set {
                this.enabled = value;
                if (value && this.reader == null) {
                    // Reads are handed to the thread that switched the scanner on.
                    this.uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
                    this.reader = new Thread(this.ReadInput) { IsBackground = true };
                    this.reader.Start();
                }
            }
        }

        private void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null) {
                string text = line.Trim();
                this.uiContext.Post(delegate {
                    ScannerReadEventHandler handler = this.OnRead;
                    if (this.enabled && handler != null) {
                        handler(this, new Symbol.Barcode.ReaderData(Symbol.Results.SUCCESS, text));
                    }
                }, null);
            }
        }

        public void Dispose()
        {
            this.enabled = false;
        }
    }

    public class DecoderParameters
    {
        public DisabledEnabled CODABAR, CODE128, CODE39, CODE93, D2OF5, EAN13, EAN8, I2OF5, KOREAN_3OF5, MSI, UPCA, UPCE0;
        public readonly CODABARParams CODABARParams = new CODABARParams();
        public readonly CODE128Params CODE128Params = new CODE128Params();
        public readonly CODE39Params CODE39Params = new CODE39Params();
        public readonly RedundancyParams CODE93Params = new RedundancyParams();
        public readonly RedundancyParams D2OF5Params = new RedundancyParams();
        public readonly EAN8Params EAN8Params = new EAN8Params();
        public readonly I2OF5Params I2OF5Params = new I2OF5Params();
        public readonly MSIParams MSIParams = new MSIParams();
        public readonly UPCAParams UPCAParams = new UPCAParams();
        public readonly UPCE0Params UPCE0Params = new UPCE0Params();
    }

    public class RedundancyParams { public bool Redundancy; }
    public class CODABARParams : RedundancyParams { public bool ClsiEditing, NotisEditing; }
    public class CODE128Params : RedundancyParams { public bool EAN128, ISBT128, Other128; }
    public class CODE39Params : RedundancyParams { public bool Code32Prefix, Concatenation, ConvertToCode32, FullAscii, ReportCheckDigit, VerifyCheckDigit; }
    public class EAN8Params { public bool ConvertToEAN13; }
    public class I2OF5Params : RedundancyParams { public Symbol.Barcode.I2OF5.CheckDigitSchemes CheckDigitScheme; public bool ConvertToEAN13, ReportCheckDigit; }
    public class MSIParams : RedundancyParams { public Symbol.Barcode.MSI.CheckDigitCounts CheckDigitCount; public Symbol.Barcode.MSI.CheckDigitSchemes CheckDigitScheme; public bool ReportCheckDigit; }
    public class UPCAParams { public Symbol.Barcode.UPC.Preambles Preamble; public bool ReportCheckDigit; }
    public class UPCE0Params : UPCAParams { public bool ConvertToUPCA; }

    public class ReaderParameters { public readonly ReaderSpecific ReaderSpecific = new ReaderSpecific(); }

    public class ReaderSpecific
    {
        public readonly ContactSpecific ContactSpecific = new ContactSpecific();
        public readonly ImagerSpecific ImagerSpecific = new ImagerSpecific();
        public readonly LaserSpecific LaserSpecific = new LaserSpecific();
    }

    public class ContactSpecific { public int InitialScanTime, PulseDelay, QuietZoneRatio; }

    public class BeamSpecific
    {
        public int AimDuration, BeamTimer, PointerTimer;
        public AIM_MODE AimMode;
        public AIM_TYPE AimType;
        public LINEAR_SECURITY_LEVEL LinearSecurityLevel;
    }

    public class ImagerSpecific : BeamSpecific
    {
        public DPM_MODE DPMMode;
        public FOCUS_MODE FocusMode;
        public FOCUS_POSITION FocusPosition;
        public ILLUMINATION_MODE IlluminationMode;
        public int ImageCaptureTimeout, ImageCompressionTimeout, VFFeedbackTime;
        public INVERSE1D_MODE Inverse1DMode;
        public DisabledEnabled PicklistMode, PoorQuality1DMode;
        public PICKLIST_MODE PicklistModeEx;
        public VIEWFINDER_FEEDBACK VFFeedback;
        public VIEWFINDER_MODE VFMode;
        public readonly Position VFPosition = new Position();
    }

    public class Position { public int Bottom, Left, Right, Top; }

    public class LaserSpecific : BeamSpecific
    {
        public DisabledEnabled BidirRedundancy, ControlScanLed, KlasseEinsEnable, NarrowBeam, ScanLedLogicLevel;
        public DBP_MODE DBPMode;
        public int RasterHeight;
        public RASTER_MODE RasterMode;
    }

    public class ScanParameters
    {
        public int BeepFrequency, BeepTime, LedTime;
        public CodeIdTypes CodeIdType;
        public ScanTypes ScanType;
        public string WaveFile;
    }
}
