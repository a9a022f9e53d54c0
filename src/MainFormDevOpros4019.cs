/*
 * Sets up the 4019 device tab with its parameter grid and chart, and runs the device's read and
 * write sequences on a background thread while a progress window is shown. ReFresh4019 binds the
 * device to the "4019" tab and lays out a 54-row grid with a caption column, column 1 and eight
 * channel columns. It then attaches the device's button editors, reads everything through
 * ReadAll4019 and finally attaches the device's chart series. ExchangeThread runs one worker
 * delegate per call, such as Read4019ExchangeTab or Write4019ExchangeTab, and waits for it. The
 * worker and the form share LastDevTab (whose Tag holds the device), the StopRW flag and the
 * Progress window: the form raises StopRW once the progress call returns, and the workers check it
 * between register operations and clear it in their finally blocks.
 */
using System;
using Infragistics.Win;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;

namespace MODBUS_config
{
    public partial class MainForm : Form
    {
        #region 4019
        /// <summary>
        /// Expects a Dev_4019_Class instance: each "as Dev_4019_Class" below yields null for any
        /// other type, and reading its buttons or series would then throw.
        /// </summary>
        private void ReFresh4019(DevBaseClass Dev)
        {
            // The worker methods find the device only through LastDevTab.Tag, so setting both here
            // is what lets ExchangeThread and the read and write sequences reach this device.
            UltraTab Tab = GeneralTabs.Tabs["4019"];
            LastDevTab = Tab;
            Tab.Tag = Dev;
            Tab.Visible = true;
            Tab.Selected = true;
            Param4019tab.SelectedIndex = 0;          // закладка данных обмена
            // заполнение строк первого столбца    
            TreePnl.Rows.Count = 54;
            // With 54 rows, row 0 carries the column captions and rows 1 to 53 each get one
            // caption in column 0. Columns 2 to 9 hold the eight channels.
            TreePnl.Cols[0].Caption = Constants.Tree4019_0;
            TreePnl.Cols[1].Caption = Constants.Tree4019_1;
            //Заполнение заголовков столбцов
            TreePnl.Cols[2].Caption = "Канал 1";
            TreePnl.Cols[3].Caption = "Канал 2";
            TreePnl.Cols[4].Caption = "Канал 3";
            TreePnl.Cols[5].Caption = "Канал 4";
            TreePnl.Cols[6].Caption = "Канал 5";
            TreePnl.Cols[7].Caption = "Канал 6";
            TreePnl.Cols[8].Caption = "Канал 7";
            TreePnl.Cols[9].Caption = "Канал 8";
            TreePnl[1, 0] = Constants.Tree4019_r1;
            TreePnl[2, 0] = Constants.Tree4019_r2;
            TreePnl[3, 0] = Constants.Tree4019_r3;
            TreePnl[4, 0] = Constants.Tree4019_r4;
            TreePnl[5, 0] = Constants.Tree4019_r5;
            TreePnl[6, 0] = Constants.Tree4019_r6;
            TreePnl[7, 0] = Constants.Tree4019_r7;
            TreePnl[8, 0] = Constants.Tree4019_r8;
            TreePnl[9, 0] = Constants.Tree4019_r9;
            TreePnl[10, 0] = Constants.Tree4019_r10;
            TreePnl[11, 0] = Constants.Tree4019_r11;
            TreePnl[12, 0] = Constants.Tree4019_r12;
            TreePnl[13, 0] = Constants.Tree4019_r13;
            TreePnl[14, 0] = Constants.Tree4019_r14;
            TreePnl[15, 0] = Constants.Tree4019_r15;
            TreePnl[16, 0] = Constants.Tree4019_r16;
            TreePnl[17, 0] = Constants.Tree4019_r17;
            TreePnl[18, 0] = Constants.Tree4019_r18;
            TreePnl[19, 0] = Constants.Tree4019_r19;
            TreePnl[20, 0] = Constants.Tree4019_r20;
            TreePnl[21, 0] = Constants.Tree4019_r21;
            TreePnl[22, 0] = Constants.Tree4019_r22;
            TreePnl[23, 0] = Constants.Tree4019_r23;
            TreePnl[24, 0] = Constants.Tree4019_r24;
            TreePnl[25, 0] = Constants.Tree4019_r25;
            TreePnl[26, 0] = Constants.Tree4019_r26;
            TreePnl[27, 0] = Constants.Tree4019_r27;
            TreePnl[28, 0] = Constants.Tree4019_r28;
            TreePnl[29, 0] = Constants.Tree4019_r29;
            TreePnl[30, 0] = Constants.Tree4019_r30;
            TreePnl[31, 0] = Constants.Tree4019_r31;
            TreePnl[32, 0] = Constants.Tree4019_r32;
            TreePnl[33, 0] = Constants.Tree4019_r33;
            TreePnl[34, 0] = Constants.Tree4019_r34;
            TreePnl[35, 0] = Constants.Tree4019_r35;
            TreePnl[36, 0] = Constants.Tree4019_r36;
            TreePnl[37, 0] = Constants.Tree4019_r37;
            TreePnl[38, 0] = Constants.Tree4019_r38;
            TreePnl[39, 0] = Constants.Tree4019_r39;
            TreePnl[40, 0] = Constants.Tree4019_r40;
            TreePnl[41, 0] = Constants.Tree4019_r41;
            TreePnl[42, 0] = Constants.Tree4019_r42;
            TreePnl[43, 0] = Constants.Tree4019_r43;
            TreePnl[44, 0] = Constants.Tree4019_r44;
            TreePnl[45, 0] = Constants.Tree4019_r45;
            TreePnl[46, 0] = Constants.Tree4019_r46;
            TreePnl[47, 0] = Constants.Tree4019_r47;
            TreePnl[48, 0] = Constants.Tree4019_r48;
            TreePnl[49, 0] = Constants.Tree4019_r49;
            TreePnl[50, 0] = Constants.Tree4019_r50;
            TreePnl[51, 0] = Constants.Tree4019_r51;
            TreePnl[52, 0] = Constants.Tree4019_r52;
            TreePnl[53, 0] = Constants.Tree4019_r53;

            // Always makes cell buttons and drop-downs show on every cell that has them, not only
            // on the current cell.
            TreePnl.ShowButtons = ShowButtonsEnum.Always;
            // поля для ввода значений
            TreePnl.Rows[8].AllowMerging = true;
            
            // Rows 11 and 12, and rows 50 to 53 further down, get a float data type, so edits
            // there are parsed as numbers.
            TreePnl.Rows[11].DataType = typeof(float);
            TreePnl.Rows[12].DataType = typeof(float);
                                
            // AllowMerging only marks a row as a merge candidate: adjacent cells with equal
            // content are joined when the grid's merge mode permits it. Rows 15, 18 and 20 later
            // get identical text in every channel column, and they are also set to height 27.
            TreePnl.Rows[13].AllowMerging = true;

            TreePnl.Rows[14].AllowMerging = true;
            TreePnl.Rows[15].AllowMerging = true; TreePnl.Rows[15].Height = 27;

            TreePnl.Rows[16].AllowMerging = true;
            TreePnl.Rows[17].AllowMerging = true;
            TreePnl.Rows[18].AllowMerging = true; TreePnl.Rows[18].Height = 27;

            TreePnl.Rows[19].AllowMerging = true;
            TreePnl.Rows[20].AllowMerging = true; TreePnl.Rows[20].Height = 27;

            // Rows 21 through 49 inclusive, the block styled as floats below, are all merge
            // candidates.
            for (int i = 21; i <= 49; i++)
            {
                TreePnl.Rows[i].AllowMerging = true;
            }

            TreePnl.Rows[50].DataType = typeof(float);
            TreePnl.Rows[51].DataType = typeof(float);
            TreePnl.Rows[52].DataType = typeof(float);
            TreePnl.Rows[53].DataType = typeof(float);

            // Both button styles take their editors from the device object itself, so each device
            // supplies its own self-calibration and compensator buttons. Rows 15 and 18 use these
            // styles below.
            CellStyle sGoSelfCalibADCBtn = TreePnl.Styles["GoSelfCalibADCBtn"];
            sGoSelfCalibADCBtn.Editor = (Dev as Dev_4019_Class).GoSelfCalibADCBtn;
            sGoSelfCalibADCBtn.TextAlign = TextAlignEnum.CenterCenter;
            sGoSelfCalibADCBtn.BackColor = Color.Silver;

            CellStyle sGoCompMeter = TreePnl.Styles["GoCompMeter"];
            sGoCompMeter.Editor = (Dev as Dev_4019_Class).GoCompMeterBtn;
            sGoCompMeter.TextAlign = TextAlignEnum.CenterCenter;
            sGoCompMeter.BackColor = Color.Silver;
            // назначение стилей для ячеек
            CellRange r = TreePnl.GetCellRange(2, 1, 3, 1); r.Style = TreePnl.Styles["bool"];
            // GetCellRange takes (top row, left col, bottom row, right col). This line covers rows
            // 5 to 8 in column 1, the previous one covers rows 2 and 3, and row 4 of column 1 gets
            // none of these styles.
            r = TreePnl.GetCellRange(5, 1, 8, 1); r.Style = TreePnl.Styles["bool"];
            // Row 1 across channel columns 2 to 9, and on the following lines rows 9, 10 and 13 to
            // 19, each get one style per row across all eight channels.
            r = TreePnl.GetCellRange(1, 2, 1, 9); r.Style = TreePnl.Styles["bool"];
            r = TreePnl.GetCellRange(9, 2, 9, 9); r.Style = TreePnl.Styles["SensTypes"];
            r = TreePnl.GetCellRange(10, 2, 10, 9); r.Style = TreePnl.Styles["YesNo"];
            
            r = TreePnl.GetCellRange(13, 2, 13, 9); r.Style = TreePnl.Styles["FADC"];
            r = TreePnl.GetCellRange(14, 2, 14, 9); r.Style = TreePnl.Styles["CenterCenterUShort"];
            r = TreePnl.GetCellRange(15, 2, 15, 9); r.Style = TreePnl.Styles["GoSelfCalibADCBtn"];
            r = TreePnl.GetCellRange(16, 2, 16, 9); r.Style = TreePnl.Styles["FADC"];
            r = TreePnl.GetCellRange(17, 2, 17, 9); r.Style = TreePnl.Styles["CenterCenterUShort"];
            r = TreePnl.GetCellRange(18, 2, 18, 9); r.Style = TreePnl.Styles["GoCompMeter"];
            r = TreePnl.GetCellRange(19, 2, 19, 9); r.Style = TreePnl.Styles["CenterCenterUShort"];

            // A single range styles the whole block, rows 21 to 49 across all eight channels, as
            // centred floats.
            r = TreePnl.GetCellRange(21, 2, 49, 9); r.Style = TreePnl.Styles["CenterCenterFloat"];
            // цвета ячеек для "чисто читаемых данных"
            for (int i = 2; i < 8; i++)
            {
                // These loops run after the range styles, so SetCellStyle overrides any earlier
                // style in rows 2 to 7 (the outer bound is exclusive), from column 2 to the last
                // column.
                for (int j = 2; j < TreePnl.Cols.Count; j++)
                {
                    TreePnl.SetCellStyle(i, j, "ValueRoStyle");
                }
            }
            // Row 8 column 1 keeps its bool style from the range above, and only the channel
            // columns get TempCompStyle. Rows 15 and 18 get their button captions in every channel
            // column.
            for (int j = 2; j < TreePnl.Cols.Count; j++)
            {
                TreePnl.SetCellStyle(8, j, "TempCompStyle");
                TreePnl[15, j] = "провести самокалибровку";
                TreePnl[18, j] = "измерить компенсаторы";
            }
            //Наименование групп параметров
            for (int j = 1; j < TreePnl.Cols.Count; j++)
            {
                // Starts at column 1, and column 0 already holds Tree4019_r20, so the whole row
                // carries the same text as a group heading.
                TreePnl.SetCellStyle(20, j, "CaptionStyle");
                TreePnl[20, j] = Constants.Tree4019_r20;
            }
            //Показать текущие параметры в таблице
            ReadAll4019();
            //   Настройка параметров графика           
            SuperChart.ChartGroups[0].ChartData.SeriesList.RemoveAll();

            // The series list is cleared first so an earlier device's series don't stay on the
            // chart. Serie1 to Serie8 are then added in that order.
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie1);
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie2);
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie3);
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie4);
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie5);
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie6);
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie7);
            SuperChart.ChartGroups[0].ChartData.SeriesList.Add((Dev as Dev_4019_Class).Serie8);
        }
        /// <summary>
        /// Reads in two stages, each on a worker through ExchangeThread: first Read4019ExchangeTab,
        /// then Read4019ChannalsTab.
        /// </summary>
        private void ReadAll4019()
        {
            AddLogMsg(Constants.MsgReadAll);
            // ExchangeThread returns false only when no device tab is set or on an Abort, so a
            // false result here skips both the identity refresh and the channel read. A run with
            // logged errors still continues.
            if (ExchangeThread(Read4019ExchangeTab))
            {
                ReFresh4019IdentifyTab();
                if (ExchangeThread(Read4019ChannalsTab))
                {
                    ReFresh4019ChannalGridTab();
                }
            }
        }
        //  формирование задачи перезвона
        public bool ExchangeThread(ThreadStart readF)
        {
            // Returns false only when there is no device tab or the progress window ends with
            // Abort. Every other path returns true, including a caught exception or an earlier
            // worker that is still running.
            if (LastDevTab == null)
            {
                AddLogMsg(Constants.ErrReadDef);
                return false;
            }
            try
            {
                // A Tag that isn't a DevBaseClass gives null here. The Dev.Name read below then
                // throws into the catch, which logs the error and still returns true.
                DevBaseClass Dev = LastDevTab.Tag as DevBaseClass;
                // A thread object is created unless the one held is still running, so each call
                // normally gets a new thread built from the delegate passed in.
                if (ReadWriteThread == null || !ReadWriteThread.IsAlive)
                {
                    ReadWriteThread = new System.Threading.Thread(readF);
                }

                // After the step above, this is false only when the earlier worker is still alive;
                // in that case no worker starts and no progress is shown.
                if (!ReadWriteThread.IsAlive)
                {
                    // StopRW is cleared before Start so that a flag left over from an earlier run
                    // doesn't make the new worker stop at its first check.
                    StopRW = false;
                    ReadWriteThread.Start();
                    // The worker reports through Progress.SetProgressValue, and its finally block
                    // hides the window or sets an error message. The lines below run once
                    // ShowProgress returns.
                    Progress.ShowProgress(this, Constants.MsgExchangeCaption, Constants.MsgRWParams + Dev.Name);
                    // A worker that is still running returns at its next StopRW check, and each
                    // worker clears the flag again in its finally block.
                    StopRW = true;
                    // Waits at most 5 s for the worker to finish. A worker still running is kept,
                    // so the next call starts no second one beside it.
                    if (ReadWriteThread.Join(5000))
                        ReadWriteThread = null;
                    // Abort is taken from the progress window's DialogResult and reported in both
                    // a message box and the log.
                    if (Progress.DialogResult == DialogResult.Abort)
                    {
                        MessageBox.Show(Constants.MsgRWAbort, Constants.MsgExchangeCaption, MessageBoxButtons.OK);
                        AddLogMsg(Constants.MsgRWAbort);
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                AddLogMsg("Read 4019 error:  " + ex.Message);
            }
            return true;
        }

        //*************   чтения данных обмена 4019
        private void Read4019ExchangeTab()
        {
            // Each Dev…Read call returns an empty string on success and error text otherwise. Any
            // nonzero errCnt ends with an error message in the progress window instead of hiding
            // it.
            Dev_4019_Class Dev = null; int errCnt = 0;
            string CommErr = "";
            try
            {
                // Returning here still runs finally: with Dev null and errCnt 0, that only sets
                // progress to 100 and hides the window.
                if (LastDevTab == null)
                {
                    AddLogMsg(Constants.ErrReadDef); return;
                }
                // If the Tag holds another device type, Dev is null, the next line throws and the
                // catch counts one error. The finally block then skips closing the port.
                Dev = LastDevTab.Tag as Dev_4019_Class;
                // The port stays open for the whole sequence and is closed in finally, whichever
                // path ends the run.
                if (Dev.ParentPort.OpenPort())
                {
                    StopRW = false; // запрет на работу в основной нитке 
                    // Every read runs regardless of earlier failures, so one run can log several
                    // errors. Progress values 5 to 90 mark the steps, and finally sets 100.
                    CommErr = Dev.MODE_INITRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(5);
                    CommErr = Dev.TEXTRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    // StopRW is checked only at a few points, so after a stop request up to five
                    // more reads can still run. The early return goes through finally and, with no
                    // errors counted, just hides the window.
                    if (StopRW) return;
                    Progress.SetProgressValue(10);
                    CommErr = Dev.TypeRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(15);
                    CommErr = Dev.BAUDRATERead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    CommErr = Dev.AddressRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    CommErr = Dev.PARITYRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(20);
                    CommErr = Dev.SNRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    if (StopRW) return;
                    Progress.SetProgressValue(30);
                    CommErr = Dev.VER_HARDRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(35);
                    CommErr = Dev.VERRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(40);
                    CommErr = Dev.VER_SOFTRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    if (StopRW) return;
                    Progress.SetProgressValue(50);
                    CommErr = Dev.DATERead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(60);
                    CommErr = Dev.PROTOCOLRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    if (StopRW) return;
                    Progress.SetProgressValue(70);
                    CommErr = Dev.dTdelayChRead();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(80);
                    CommErr = Dev.OffsetRComp1Read();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    if (StopRW) return;
                    Progress.SetProgressValue(90);
                    CommErr = Dev.OffsetRComp2Read();
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                }
                else
                {
                    // A port that fails to open counts as one error, so finally shows
                    // ErrReadParam.
                    ExchangeProgress(0, 247); errCnt++;
                }
            }
            catch (System.Exception ex)
            {
                AddLogMsg("Read 4019 thread error:  " + ex.Message);
                errCnt++;
            }
            finally
            {
                // Runs on every exit, early returns included: it sets progress to 100, closes the
                // port if a device was found and clears StopRW for the next run.
                Progress.SetProgressValue(100);
                if (Dev != null)
                    Dev.ParentPort.Close();
                StopRW = false;
                if (errCnt > 0)
                    Progress.SetErrorMsg(Constants.ErrReadParam);
                else
                    Progress.Hide();      // закрыть окно прогресса
            }
        }

        //************   запись параметров обмена 4019
        private void Write4019ExchangeTab()
        {
            // Uses the same error counting, StopRW checks and finally block as
            // Read4019ExchangeTab, with ErrWriteParam as the error message. Values come straight
            // from form controls and are written as address, then baud rate, parity and protocol.
            Dev_4019_Class Dev = null; int errCnt = 0;
            string CommErr = "";
            try
            {
                if (LastDevTab == null)
                {
                    AddLogMsg(Constants.ErrWriteDef); return;
                }
                Dev = LastDevTab.Tag as Dev_4019_Class;
                if (Dev.ParentPort.OpenPort())
                {
                    StopRW = false; // запрет на работу в основной нитке 
                    Progress.SetProgressValue(30);
                    CommErr = Dev.AddressWrite((byte)Address4019edit.Value);
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    Progress.SetProgressValue(57);
                    // The combo writes send the selected index cast to byte, so the order of the
                    // combo items decides the byte sent. With no selection, SelectedIndex is -1,
                    // which the unchecked cast turns into 255.
                    CommErr = Dev.BAUDRATEWrite((byte)Boud4019Combo.SelectedIndex);
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    // The first StopRW check comes only after the baud rate write, so nothing
                    // stops the run between the address and baud rate writes.
                    if (StopRW) return;
                    Progress.SetProgressValue(80);
                    CommErr = Dev.PARITYWrite((byte)Parity4019Combo.SelectedIndex);
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    if (StopRW) return;
                    Progress.SetProgressValue(90);
                    CommErr = Dev.PROTOCOLWrite((byte)Protocol4019type.SelectedIndex);
                    if (CommErr != "") { AddLogMsg(CommErr); errCnt++; }
                    if (StopRW) return;

                }
                else
                {
                    // As in the read sequence, a port that fails to open counts as one error and
                    // leads to ErrWriteParam.
                    ExchangeProgress(0, 247); errCnt++;
                }
            }
            catch (System.Exception ex)
            {
                AddLogMsg("Write 4019 thread error:  " + ex.Message);
                errCnt++;
            }
            finally
            {
                // Same cleanup as the read sequence: progress to 100, port closed, StopRW cleared,
                // then either the error message or the window hidden.
                Progress.SetProgressValue(100);
                if (Dev != null)
                    Dev.ParentPort.Close();
                StopRW = false;
                if (errCnt > 0)
                    Progress.SetErrorMsg(Constants.ErrWriteParam);
                else
                    Progress.Hide();      // закрыть окно прогресса
            }
        }

        #endregion
    }
}
