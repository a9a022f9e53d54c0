/*
 * Reads and writes the settings of a module held as a Dev_4019_Class object and shows them in the
 * form's controls. Button handlers confirm writes where needed and start the exchange methods
 * through ExchangeThread. The read method fills the device object register by register, and a
 * refresh method then copies its properties into the TreePnl channel grid or the identify
 * controls. All of them find the device through LastDevTab.Tag and report through AddLogMsg and
 * Progress. The exchange methods open ParentPort at the start, check the shared StopRW flag
 * between steps, and always close the port and reset StopRW in their finally block.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using C1.C1Excel;
using Microsoft.Win32;
using Infragistics.Win.UltraWinExplorerBar;

namespace MODBUS_config
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 4019

        #region Чтение 4019

        /// <summary>
        /// Reads every channel, calibration and status register of the current module into its
        /// Dev_4019_Class object, logging each failed step and moving on to the next one. The grid
        /// is not touched here; ReFresh4019GridBtn_Click calls ReFresh4019ChannalGridTab afterwards
        /// to display what was read.
        /// </summary>
        private void Read4019ChannalsTab()
        {
            // Stays null until the cast below, so the finally block closes the port only when a
            // device was actually obtained.
            Dev_4019_Class device = null;
            // Counts failed steps, not individual messages. Any nonzero value makes the finally
            // block show ErrReadParam instead of hiding the progress window.
            int ErrCount = 0;
            // Each device read returns an empty string on success and error text otherwise, and
            // every step below tests it against "".
            string Err = "";

            try
            {
                // This return sits inside the try, so the finally block still runs: progress goes
                // to 100, StopRW is cleared and, with ErrCount still 0, the progress window is
                // hidden.
                if (LastDevTab == null)
                {
                    AddLogMsg(Constants.ErrReadDef);
                    return;
                }
                // Tag of the selected device tab carries the device object that all the reads
                // below fill in.
                device = LastDevTab.Tag as Dev_4019_Class;
                // The port is opened once for the whole sequence; the false branch at the else
                // below reports the failure instead.
                if (device.ParentPort.OpenPort())
                {
                    // Clearing the flag here means a stop request left over from an earlier
                    // exchange cannot cut this one short. From here on, a true StopRW makes the
                    // next check return early.
                    this.StopRW = false;

                    //проилізация свойств объекта чтением
                    Err = device.ENCNRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    // Progress rises by one per step from 2 to 25 through the per-channel value
                    // reads. Later groups move it by two, the calibration tables by one every few
                    // reads, and it reaches 98 before finally sets 100.
                    Progress.SetProgressValue(2);
                    // ValueNorm1 to ValueNorm8, one per channel, are shown as four-digit hex in
                    // grid row 2.
                    Err = device.ValueNorm1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(3);
                    Err = device.ValueNorm2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    // A stop request is checked only after every second read or so, so up to two
                    // more reads can run after StopRW is set. Returning here still passes through
                    // finally, which closes the port.
                    if (StopRW) return;
                    Progress.SetProgressValue(4);
                    Err = device.ValueNorm3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(5);
                    Err = device.ValueNorm4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(6);
                    Err = device.ValueNorm5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(7);
                    Err = device.ValueNorm6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(8);
                    Err = device.ValueNorm7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(9);
                    Err = device.ValueNorm8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(10);
                    // The errors of Value1Read and LatchValue1Read are logged and counted together.
                    // The same pairing is used for channels 2 to 8 below.
                    Err = device.Value1Read();
                    // Err ends up empty only when both reads return empty strings; if only one
                    // fails, its message alone is logged.
                    Err += device.LatchValue1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(11);
                    Err = device.Value2Read();
                    Err += device.LatchValue2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(12);
                    Err = device.Value3Read();
                    Err += device.LatchValue3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(13);
                    Err = device.Value4Read();
                    Err += device.LatchValue4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(14);
                    Err = device.Value5Read();
                    Err += device.LatchValue5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(15);
                    Err = device.Value6Read();
                    Err += device.LatchValue6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(16);
                    Err = device.Value7Read();
                    Err += device.LatchValue7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(17);
                    Err = device.Value8Read();
                    Err += device.LatchValue8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    // Per-channel ValueAttr1 to ValueAttr8 fill grid row 5.
                    Progress.SetProgressValue(18);
                    Err = device.ValueAttr1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(19);
                    Err = device.ValueAttr2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(20);
                    Err = device.ValueAttr3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(21);
                    Err = device.ValueAttr4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(22);
                    Err = device.ValueAttr5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                   
                    Progress.SetProgressValue(23);
                    Err = device.ValueAttr6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(24);
                    Err = device.ValueAttr7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(25);
                    Err = device.ValueAttr8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    // Only two TempComp registers exist, so progress jumps from 25 to 30 and 32.
                    // The grid shows TempComp1 under channels 1 to 4 and TempComp2 under channels
                    // 5 to 8.
                    Progress.SetProgressValue(30);
                    Err = device.TempComp1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    
                    Progress.SetProgressValue(32);
                    Err = device.TempComp2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(33);
                    // The eight SensType codes are stored as read; the grid turns each into a name
                    // through IdToSensTypeName in row 9.
                    Err = device.SensType1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(35);
                    Err = device.SensType2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(37);
                    Err = device.SensType3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(40);
                    Err = device.SensType4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(42);
                    Err = device.SensType5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(44);
                    Err = device.SensType6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(46);
                    Err = device.SensType7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(48);
                    Err = device.SensType8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(50);
                    // UseExtTcomp1 to UseExtTcomp8 are shown in row 10 as names from
                    // IdToUseExtName.
                    Err = device.UseExtTcomp1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    
                    Progress.SetProgressValue(52);
                    Err = device.UseExtTcomp2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(54);
                    Err = device.UseExtTcomp3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(56);
                    Err = device.UseExtTcomp4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(58);
                    Err = device.UseExtTcomp5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(60);
                    Err = device.UseExtTcomp6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(62);
                    Err = device.UseExtTcomp7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(64);
                    Err = device.UseExtTcomp8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(66);
                    // TCompOffset1 to TCompOffset8 go to row 11 of the matching channel column.
                    Err = device.TCompOffset1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(68);
                    Err = device.TCompOffset2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(70);
                    Err = device.TCompOffset3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(72);
                    Err = device.TCompOffset4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(74);
                    Err = device.TCompOffset5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(76);
                    Err = device.TCompOffset6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(78);
                    Err = device.TCompOffset7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(80);
                    Err = device.TCompOffset8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(81);
                    // Offset1 to Offset8 go to row 12. Progress now moves by one per read again,
                    // from 81 to 88.
                    Err = device.Offset1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(82);
                    Err = device.Offset2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(83);
                    Err = device.Offset3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(84);
                    Err = device.Offset4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(85);
                    Err = device.Offset5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(86);
                    Err = device.Offset6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(87);
                    Err = device.Offset7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(88);
                    Err = device.Offset8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    // These five module-wide reads run with no progress update and no StopRW check
                    // between them. Their values appear in column 2 of the grid: FADC in row 13,
                    // dTSelfCalibADC in 14, FADCcomp in 16, dTCompMeter in 17 and RRefComp in 21.
                    Err = device.FADCRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.dTSelfCalibADCRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.FADCcompRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.dTCompMeterRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.RRefCompRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    Progress.SetProgressValue(89);
                    // All range offsets are read before any slope: ranges 0 to 13 first, then the
                    // two per-channel sets 140-147 and 150-157.
                    Err = device.OffsetRange0Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.OffsetRange1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.OffsetRange5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(90);
                    Err = device.OffsetRange8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange9Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange10Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange11Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.OffsetRange12Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange13Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    // OffsetRange140 to OffsetRange147 belong to channels 1 to 8 in turn and are
                    // shown in row 50.
                    Err = device.OffsetRange140Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(91);
                    Err = device.OffsetRange141Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.OffsetRange142Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange143Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange144Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange145Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange146Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.OffsetRange147Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    // OffsetRange150 to OffsetRange157 are shown in row 52, one per channel
                    // column.
                    Err = device.OffsetRange150Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(92);
                    Err = device.OffsetRange151Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange152Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange153Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange154Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.OffsetRange155Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.OffsetRange156Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(93);
                    Err = device.OffsetRange157Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(94);
                    // Slopes follow the same order as the offsets above: ranges 0 to 13, then
                    // 140-147, then 150-157.
                    Err = device.SlopeRange0Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.SlopeRange1Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange2Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange3Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange4Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.SlopeRange5Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange6Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange7Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;
                    Progress.SetProgressValue(95);
                    Err = device.SlopeRange8Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange9Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange10Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange11Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.SlopeRange12Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange13Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    // SlopeRange140 to SlopeRange147 fill row 51, directly below their offsets in
                    // row 50.
                    Err = device.SlopeRange140Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(96);
                    Err = device.SlopeRange141Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.SlopeRange142Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange143Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange144Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange145Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange146Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.SlopeRange147Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    // SlopeRange150 to SlopeRange157 fill row 53.
                    Err = device.SlopeRange150Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(97);
                    Err = device.SlopeRange151Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange152Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange153Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange154Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    if (StopRW) return;

                    Err = device.SlopeRange155Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Err = device.SlopeRange156Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                    Progress.SetProgressValue(98);
                    Err = device.SlopeRange157Read();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                   
                    // The NambAverage value is shown in the separate NambAverage control, not in
                    // the grid.
                    Err = device.NambAverageRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }

                    // DeviceError is shown in row 19 of column 2. No StopRW check follows the last
                    // three reads, so once started they always run.
                    Err = device.DeviceErrorRead();
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        ErrCount++;
                    }
                }
                else
                {
                    // Reached when OpenPort returns false. No reads are attempted, and the counted
                    // error makes finally show ErrReadParam.
                    ExchangeProgress(0, 247);
                    ErrCount++;
                }
            }
            catch (Exception ex)
            {
                // An exception from any read ends the remaining sequence. Only its message is
                // logged, and the single count is enough to select the error display.
                AddLogMsg("Read 4019 thread error:  " + ex.Message);
                ErrCount++;
            }
            finally
            {
                // Runs on every path, including the early returns on StopRW, so the progress
                // window always ends at 100.
                Progress.SetProgressValue(100);
                if (device != null)
                {
                    device.ParentPort.Close();
                }
                // Reset here so that the next exchange starts without a pending stop.
                StopRW = false;
                if (ErrCount > 0)
                {
                    // For example, two failed reads give ErrCount 2 and keep the window open with
                    // this message. A stop request with no failures gives 0, and the window is
                    // hidden.
                    Progress.SetErrorMsg(Constants.ErrReadParam);
                }
                else 
                {
                    Progress.Hide();
                }

            }
        }

        /// <summary>
        /// Copies identification and link settings already held in the device object into the
        /// identify tab controls, with no exchange. It is marked unsafe only because HexToStr takes
        /// a byte pointer.
        /// </summary>
        unsafe private void ReFresh4019IdentifyTab()
        {
            // Unlike the exchange methods, this runs outside any try, so the guard simply logs and
            // returns.
            if (LastDevTab == null)
            {
                AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class dev = LastDevTab.Tag as Dev_4019_Class;

            Type4019Edit.Text = dev.Type.ToString();

            // Splits the 32-bit Model into bytes with the most significant byte first.
            byte[] ModelBytes = new byte[4];
            UInt32 ModelNum = dev.Model;

            // Each pass stores the low byte and shifts right by 8, filling the array from index 3
            // down. For example, 0x12345678 becomes {0x12, 0x34, 0x56, 0x78}.
            for (int i = 3; i >= 0; i--)
            {
                ModelBytes[i] = (byte)(ModelNum & 0xFF);
                ModelNum = ModelNum >> 8;
            }

            string ModelStr = "";
            // fixed pins the array so the pointer passed to HexToStr stays valid while the four
            // bytes are turned into ModelStr.
            fixed (byte* StrPtr = &ModelBytes[0])
            {
                dev.ParentPort.HexToStr(StrPtr, ref ModelStr, 4);
            }

            // The label is shown for any nonzero MODE_INIT and hidden only for 0.
            InitLbl.Visible = (dev.MODE_INIT == 0) ? false : true;

            // The text from HexToStr is marked with a " hex" suffix.
            Model4019Edit.Text = ModelStr + " hex";
            Var4019Edit.Text = dev.VER.ToString();
            VerSoft4019Edit.Text = dev.VER_SOFT.ToString();
            VerHard4019Edit.Text = dev.VER_HARD.ToString();
            // The date goes to both date controls as a value (Mono's DateTimePicker.Text accepts
            // only the control's own display format, not "dd.MM.yy").
            Date4019.Value = Date4019Edit.Value = dev.DATE;
            Serial4019Edit.Text = dev.SN.ToString();
            // The serial number goes both to a text field and to a numeric control.
            SN4019Edit.Value = dev.SN;
            TEXT4019Edit.Text = dev.TEXT;

            // The baud rate is set as combo text rather than by index, so it is matched against
            // the combo's entries as a string.
            Boud4019Combo.Text = dev.visBaudRate.ToString();
            Address4019edit.Value = dev.visAddress;

            // The range check leaves the current selection unchanged when visParity is not a valid
            // item index, instead of throwing from SelectedIndex.
            if (dev.visParity < Parity4019Combo.Items.Count)
            {
                Parity4019Combo.SelectedIndex = (int)dev.visParity;
            }

            // Same guard for the protocol combo: a PROTOCOL value at or beyond the item count is
            // ignored.
            if (dev.PROTOCOL < Protocol4019type.Items.Count)
            {
                Protocol4019type.SelectedIndex = (int)dev.PROTOCOL;
            }
            // If dTdelayCh is an integer wider than a byte, the unchecked cast keeps only its low
            // eight bits, so 300 would show as 44.
            dTdelayCh4019.Value = (byte)dev.dTdelayCh;
            // Both offsets are rounded to three decimals before display, so 0.12345 shows as
            // 0.123.
            OffsetRComp14019.Value = Math.Round(dev.OffsetRComp1, 3);
            OffsetRComp24019.Value = Math.Round(dev.OffsetRComp2, 3);
        }

        /// <summary>
        /// Переносит в таблицу каналов TreePnl значения, уже прочитанные Read4019ChannalsTab, в
        /// раскладке строк ReFresh4019 и TreePnl_AfterEdit. Обмена с модулем не делает.
        /// </summary>
        private void ReFresh4019ChannalGridTab()
        {
            // Same guard as in the identify refresh: with no selected device tab, nothing is
            // written to the grid.
            if (LastDevTab == null)
            {
                AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class dev = LastDevTab.Tag as Dev_4019_Class;

            //Флажки опроса в первом столбце
            bool[] chk = { dev.ValueNormChecked, dev.ValueChecked, false, dev.ValueAttrChecked,
                dev.ValueErrorChecked, dev.ValueTimeChecked, dev.TempCompChecked };
            // Rows 2 to 8 pair with chk indexes 0 to 6 through row - 2. Column 1 of those rows
            // holds the poll checkboxes.
            for (int row = 2; row < 9; row++)
            {
                // Row 4 (latched values) is skipped because it has no poll flag; its false entry
                // in chk only keeps the indexes aligned.
                if (row != 4)
                    TreePnl.SetCellCheck(row, 1, chk[row - 2] ? C1.Win.C1FlexGrid.CheckEnum.Checked : C1.Win.C1FlexGrid.CheckEnum.Unchecked);
            }
            //Измеряемые величины
            ReFresh4019ValueRows(dev, true);

            //Параметры каналов, по столбцу на канал
            ushort[] sens = { dev.SensType1, dev.SensType2, dev.SensType3, dev.SensType4, dev.SensType5, dev.SensType6, dev.SensType7, dev.SensType8 };
            // Each array is indexed by i = channel number - 1, and the loop below writes it to
            // column i + 2.
            ushort[] ext = { dev.UseExtTcomp1, dev.UseExtTcomp2, dev.UseExtTcomp3, dev.UseExtTcomp4, dev.UseExtTcomp5, dev.UseExtTcomp6, dev.UseExtTcomp7, dev.UseExtTcomp8 };
            float[] tcomp = { dev.TCompOffset1, dev.TCompOffset2, dev.TCompOffset3, dev.TCompOffset4, dev.TCompOffset5, dev.TCompOffset6, dev.TCompOffset7, dev.TCompOffset8 };
            float[] offs = { dev.Offset1, dev.Offset2, dev.Offset3, dev.Offset4, dev.Offset5, dev.Offset6, dev.Offset7, dev.Offset8 };
            float[] off14 = { dev.OffsetRange140, dev.OffsetRange141, dev.OffsetRange142, dev.OffsetRange143, dev.OffsetRange144, dev.OffsetRange145, dev.OffsetRange146, dev.OffsetRange147 };
            float[] sl14 = { dev.SlopeRange140, dev.SlopeRange141, dev.SlopeRange142, dev.SlopeRange143, dev.SlopeRange144, dev.SlopeRange145, dev.SlopeRange146, dev.SlopeRange147 };
            float[] off15 = { dev.OffsetRange150, dev.OffsetRange151, dev.OffsetRange152, dev.OffsetRange153, dev.OffsetRange154, dev.OffsetRange155, dev.OffsetRange156, dev.OffsetRange157 };
            float[] sl15 = { dev.SlopeRange150, dev.SlopeRange151, dev.SlopeRange152, dev.SlopeRange153, dev.SlopeRange154, dev.SlopeRange155, dev.SlopeRange156, dev.SlopeRange157 };
            // Channel columns run from 2 to 9. For example, channel 3 has i = 2 and lands in
            // column 4.
            for (int i = 0; i < 8; i++)
            {
                // Разрешение работы канала - бит i регистра ENCN
                TreePnl.SetCellCheck(1, i + 2, ((dev.ENCN >> i) & 1) == 1 ? C1.Win.C1FlexGrid.CheckEnum.Checked : C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                // Rows 9 to 12 hold sensor type, external compensation, temperature compensation
                // offset and channel offset, with the codes converted to names.
                TreePnl[9, i + 2] = dev.IdToSensTypeName(sens[i]);
                TreePnl[10, i + 2] = dev.IdToUseExtName(ext[i]);
                TreePnl[11, i + 2] = tcomp[i];
                TreePnl[12, i + 2] = offs[i];
                // Rows 50 to 53 hold the per-channel offset and slope of ranges 14 and 15. They
                // sit after the 29 calibration rows written below.
                TreePnl[50, i + 2] = off14[i];
                TreePnl[51, i + 2] = sl14[i];
                TreePnl[52, i + 2] = off15[i];
                TreePnl[53, i + 2] = sl15[i];
            }

            //Общие параметры модуля - во втором столбце
            TreePnl[13, 2] = dev.IdToFADCName(dev.FADC);
            // The module-wide values occupy column 2 only. Rows 15, 18 and 20 are not written
            // here.
            TreePnl[14, 2] = dev.dTSelfCalibADC;
            TreePnl[16, 2] = dev.IdToFADCName(dev.FADCcomp);
            TreePnl[17, 2] = dev.dTCompMeter;
            TreePnl[19, 2] = dev.DeviceError;
            NambAverage.Value = dev.NambAverage;

            //Калибровочные коэффициенты: R опоры, затем смещение и наклон диапазонов 0-13
            float[] clb = { dev.RRefComp,
                dev.OffsetRange0, dev.SlopeRange0, dev.OffsetRange1, dev.SlopeRange1, dev.OffsetRange2, dev.SlopeRange2,
                dev.OffsetRange3, dev.SlopeRange3, dev.OffsetRange4, dev.SlopeRange4, dev.OffsetRange5, dev.SlopeRange5,
                dev.OffsetRange6, dev.SlopeRange6, dev.OffsetRange7, dev.SlopeRange7, dev.OffsetRange8, dev.SlopeRange8,
                dev.OffsetRange9, dev.SlopeRange9, dev.OffsetRange10, dev.SlopeRange10, dev.OffsetRange11, dev.SlopeRange11,
                dev.OffsetRange12, dev.SlopeRange12, dev.OffsetRange13, dev.SlopeRange13 };
            // clb has 1 + 14 × 2 = 29 entries, filling rows 21 to 49. RRefComp is in row 21, range
            // k's offset in row 22 + 2k and its slope in 23 + 2k; range 5, for example, uses rows
            // 32 and 33.
            for (int i = 0; i < clb.Length; i++)
                TreePnl[21 + i, 2] = clb[i];
        }

        /// <summary>
        /// Строки измеряемых величин (2-8) таблицы каналов. При all == false - только те, что
        /// сейчас опрашиваются (для таймера быстрого опроса).
        /// </summary>
        private void ReFresh4019ValueRows(Dev_4019_Class dev, bool all)
        {
            // All six arrays follow the channel order 1 to 8, and each entry is written to column
            // i + 2.
            ushort[] norm = { dev.ValueNorm1, dev.ValueNorm2, dev.ValueNorm3, dev.ValueNorm4, dev.ValueNorm5, dev.ValueNorm6, dev.ValueNorm7, dev.ValueNorm8 };
            float[] val = { dev.Value1, dev.Value2, dev.Value3, dev.Value4, dev.Value5, dev.Value6, dev.Value7, dev.Value8 };
            float[] latch = { dev.LatchValue1, dev.LatchValue2, dev.LatchValue3, dev.LatchValue4, dev.LatchValue5, dev.LatchValue6, dev.LatchValue7, dev.LatchValue8 };
            float[] attr = { dev.ValueAttr1, dev.ValueAttr2, dev.ValueAttr3, dev.ValueAttr4, dev.ValueAttr5, dev.ValueAttr6, dev.ValueAttr7, dev.ValueAttr8 };
            ushort[] err = { dev.ValueError1, dev.ValueError2, dev.ValueError3, dev.ValueError4, dev.ValueError5, dev.ValueError6, dev.ValueError7, dev.ValueError8 };
            ushort[] time = { dev.ValueTime1, dev.ValueTime2, dev.ValueTime3, dev.ValueTime4, dev.ValueTime5, dev.ValueTime6, dev.ValueTime7, dev.ValueTime8 };
            // Each row is written only when all is true or its poll flag is set, so a partial
            // refresh leaves the other rows as they were.
            for (int i = 0; i < 8; i++)
            {
                // ValueNorm is shown as four uppercase hex digits; 26 becomes "001A".
                if (all || dev.ValueNormChecked) TreePnl[2, i + 2] = norm[i].ToString("X4");
                if (all || dev.ValueChecked) TreePnl[3, i + 2] = val[i];
                // Latched values have no poll flag, so they change only on a full refresh.
                if (all) TreePnl[4, i + 2] = latch[i];
                if (all || dev.ValueAttrChecked) TreePnl[5, i + 2] = attr[i];
                // ValueError and ValueTime rows are written here from whatever the device object
                // holds, even though Read4019ChannalsTab does not read them itself.
                if (all || dev.ValueErrorChecked) TreePnl[6, i + 2] = err[i];
                if (all || dev.ValueTimeChecked) TreePnl[7, i + 2] = time[i];
                // Два компенсатора на восемь столбцов: первый в столбцах каналов 1-4, второй в 5-8
                if (all || dev.TempCompChecked) TreePnl[8, i + 2] = (i < 4) ? dev.TempComp1 : dev.TempComp2;
            }
        }

        #endregion

        #region Запись 4019

        /// <summary>
        /// Writes the channel delay and the two compensation offsets from the adjustment controls
        /// to the module. It has the same open, log-count-continue and finally shape as the read
        /// method.
        /// </summary>
        private void Write4019HideTab()
        {
            // Stays null until the cast, so the finally block closes the port only when a device
            // was obtained.
            Dev_4019_Class device = null;
            // Counts failed writes; any nonzero value makes finally show ErrWriteParam.
            int NErrGlb = 0;
            string Err = "";

            try
            {
                // Returning inside the try still runs finally, which hides the progress window
                // because NErrGlb is 0.
                if (LastDevTab == null)
                {
                    AddLogMsg(Constants.ErrWriteDef);
                    return;
                }
                device = LastDevTab.Tag as Dev_4019_Class;
                if (device.ParentPort.OpenPort())
                {
                    // Focus moves to SaveClb4019text and pending messages are processed before any
                    // control Value is read below.
                    SaveClb4019text.Focus();
                    Application.DoEvents();

                    // Cleared so that a stop left over from an earlier exchange does not skip
                    // these writes.
                    this.StopRW = false;

                    // Only three steps exist, so progress moves 30, 57, 80 and then 100 in
                    // finally.
                    Progress.SetProgressValue(30);
                    // The control value is cast to byte before sending. Each write returns an
                    // empty string on success, like the reads.
                    Err = device.dTdelayChWrite((byte)dTdelayCh4019.Value);
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        NErrGlb++;
                    }
                    Progress.SetProgressValue(57);
                    // The decimal control value is converted through double to float, the type the
                    // write method takes.
                    Err = device.OffsetRComp1Write((float)(double)OffsetRComp14019.Value);
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        NErrGlb++;
                    }
                    // A stop request here skips only the OffsetRComp2 write; the port is still
                    // closed by finally.
                    if (StopRW) return;
                    Progress.SetProgressValue(80);
                    Err = device.OffsetRComp2Write((float)(double)OffsetRComp24019.Value);
                    if (Err != "")
                    {
                        AddLogMsg(Err);
                        NErrGlb++;
                    }
                    if (StopRW) return;
                }
                else
                {
                    // Reached when the port cannot be opened. Nothing is written, and the counted
                    // error selects the error display.
                    ExchangeProgress(0, 247);
                    NErrGlb++;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining writes; its message is logged and counted once.
                AddLogMsg("Write 4019 thread error:  " + ex.Message);
                NErrGlb++;
            }
            finally
            {
                // Runs on every path, so the port is closed and StopRW reset even after an early
                // return or exception.
                Progress.SetProgressValue(100);
                if (device != null)
                {
                    device.ParentPort.Close();
                }
                StopRW = false;
                // Any failed write keeps the progress window open with ErrWriteParam; otherwise it
                // is hidden.
                if (NErrGlb > 0)
                {
                    Progress.SetErrorMsg(Constants.ErrWriteParam);
                }
                else
                {
                    Progress.Hide();
                }
            }
        }


        #endregion

        #region Обробник натискання кнопки "Запись по(настройки)"
        /// <summary>
        /// Asks for confirmation and, on Yes, runs Write4019HideTab through ExchangeThread. No
        /// refresh follows the write.
        /// </summary>
        private void wrNalad4019Btn_Click(object sender, System.EventArgs e)
        {
            // Any answer other than Yes leaves the module untouched and logs nothing.
            DialogResult dr = MessageBox.Show(Constants.MsgWriteQ, Constants.WarningCaption, MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                ExchangeThread(new ThreadStart(Write4019HideTab));
            }
        }
        #endregion

        #region Обробник натискання кнопки "Запись(внешние параметры)"
        /// <summary>
        /// Same confirmation as the adjustment write, but on Yes it logs MsgWriteExParam first and
        /// then runs Write4019ExchangeTab.
        /// </summary>
        private void WrEx4019Btn_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Constants.MsgWriteQ, Constants.WarningCaption, MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                AddLogMsg(Constants.MsgWriteExParam);
                ExchangeThread(new ThreadStart(Write4019ExchangeTab));
            }
        }

        #endregion

        #region Обробник натискання кнопки "Чтение"(паспорт)

        /// <summary>
        /// Reads the identification registers through Read4019ExchangeTab, then shows them in the
        /// identify controls.
        /// </summary>
        private void RdIdentify4019btn_Click(object sender, EventArgs e)
        {
            AddLogMsg(Constants.MsgReadExParam);
            // The identify controls are refreshed from the device object only when ExchangeThread
            // returns true; otherwise they keep their previous contents.
            if (ExchangeThread(new ThreadStart(Read4019ExchangeTab)))
            {
                ReFresh4019IdentifyTab();
            };
        }
        #endregion

        #region Обработчик нажатия кнопки "Чтение"(каналы)

        /// <summary>
        /// Reads all channel registers through Read4019ChannalsTab and, when ExchangeThread returns
        /// true, copies the device object into the grid.
        /// </summary>
        private void ReFresh4019GridBtn_Click(object sender, EventArgs e)
        {
            AddLogMsg(Constants.MsgReadParam);
            if (ExchangeThread(new ThreadStart(Read4019ChannalsTab)))
            {
                // A full refresh that writes every grid row, including the latched values, and
                // also updates NambAverage.
                ReFresh4019ChannalGridTab();
            };
        }
        #endregion

        #endregion
    }
}
