/*
 * Handles the main form's commands for a universal device: restoring, saving and initialising
 * calibration data, writing the serial number and date, editing the parameter grids, setting chart
 * options, and starting or stopping the periodic 4019 exchange. Most handlers follow the same
 * pattern. They take the device from LastDevTab.Tag and refuse to act while an exchange is running
 * (StopEx false). Some ask for confirmation and some first unlock a level with WriteSHAcode. They
 * then call a device method that returns a message string, where an empty string means success,
 * and report that string through AddLogMsg and a message box. Grid editing depends on BeforeEdit
 * storing the old cell value in GridEditedValue, so that AfterEdit can put it back when a write
 * fails.
 */
namespace MODBUS_config
{
    using System;
    using System.Threading;
    using Microsoft.Win32;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinEditors;

    using C1.Win.C1Chart;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1Input;
    using C1.C1Excel;
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        //****************************************

        private void RESTORE_CLBbtn_Click(object sender, System.EventArgs e)
        {
            // Holds the text returned by GoRESTORE_CLB, which is both the status line and the
            // final message.
            string retStr = "";

            // Checks CurrentDevice, not the device of the tab, because the exchange may belong to
            // any device; a null CurrentDevice means nothing is being polled.
            if (CurrentDevice != null && !CurrentDevice.StopEx) //Остановка обмена
            {
                MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption, MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show(Constants.MsgRestore,
                Constants.WarningCaption,
                MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            if (LastDevTab == null) //Вкладка устройства не найдена
            {
                AddLogMsg(Constants.ErrReadDef);
                return;
            }

            //Верхний виджет (Идентификационные данные устройства)
            Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;

            //Нижний виджет
            CalTextEdit.Text = "Идёт процесс восстановления коэффициентов...";
            // Refresh forces an immediate repaint, because GoRESTORE_CLB runs on the UI thread and
            // would otherwise block the progress text until it returns.
            CalTextEdit.Refresh();
            retStr = Dev.GoRESTORE_CLB();
            CalTextEdit.Text = retStr; // Результат выполнения операции

            // After restoring, the channel parameters are re-read so the grid shows the restored
            // coefficients; the tab is redrawn only when ExchangeThread reports success.
            if (ExchangeThread(new ThreadStart(ReadChannalsTab)))
            //В случае успешного чтения параметров выполнить обновлении вкладки с параметрами
            {
                ReFreshChannalsTab(Dev);
            }
            // The result text is set again, so it is what remains in CalTextEdit after the re-read
            // and tab refresh.
            CalTextEdit.Text = retStr;

            MessageBox.Show(retStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(retStr);
        }

        private void Init_Btn_Click(object sender, System.EventArgs e)
        {
            if (CurrentDevice != null && !CurrentDevice.StopEx) //Остановка обмена
            {
                MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption, MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show(Constants.InitStartText,
                Constants.WarningCaption,
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string retStr = "";

                if (LastDevTab == null) //Вкладка устройства не найдена
                {
                    AddLogMsg(Constants.ErrReadDef);
                    return;
                }

                Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;

                // Unlocks the adjuster level before initialisation; a non-empty string is an
                // error, and it aborts before GoINIT_ALL is called.
                retStr = Dev.WriteSHAcode(Dev.psvd_Adjuster_lvl, Constants.psvd_Adjuster);
                if (retStr != "")
                {
                    MessageBox.Show(retStr, Constants.WarningCaption, MessageBoxButtons.OK);
                    AddLogMsg(retStr);
                    return;
                }

                InitText.Text = "Идёт процесс инициализации параметров...";
                // Forces the progress text to paint before the blocking GoINIT_ALL call.
                InitText.Refresh();
                retStr = Dev.GoINIT_ALL();
                InitText.Text = retStr;

                MessageBox.Show(retStr, Constants.WarningCaption, MessageBoxButtons.OK);
                AddLogMsg(retStr);
            }
        }

        private void SaveCLB_Btn_Click(object sender, System.EventArgs e)
        {
            string retStr = "";

            if (LastDevTab == null) //Вкладка устройства не найдена
            {
                AddLogMsg(Constants.ErrReadDef);
                return;
            }

            //Верхний виджет (Идентификационные данные устройства)
            Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;

            // Unlike RESTORE and Init, this checks the tab's own device and not CurrentDevice.
            if (!Dev.StopEx) //Остановка обмена
            {
                MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption, MessageBoxButtons.OK);
                return;
            }

            // Initialisation and saving need the same adjuster level and password.
            retStr = Dev.WriteSHAcode(Dev.psvd_Adjuster_lvl, Constants.psvd_Adjuster);
            if (retStr != "")
            {
                MessageBox.Show(retStr, Constants.WarningCaption, MessageBoxButtons.OK);
                AddLogMsg(retStr);
                return;
            }

            SaveClbText.Text = "Идёт процесс создания копии коэффициентов...";
            SaveClbText.Refresh();
            retStr = Dev.GoSAVE_CLB();
            SaveClbText.Text = retStr;

            MessageBox.Show(retStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(retStr);
        }

        /// <summary>
        /// Writes the serial number and manufacture date under the quality-control level, then
        /// shows one summary message for all steps.
        /// </summary>
        private void OTKWrite_Click(object sender, System.EventArgs e)
        {
            string retSNOper = "";
            string retDataOper = "";
            string retPasswError = "";

            if (LastDevTab == null) //Вкладка устройства не найдена
            {
                AddLogMsg(Constants.ErrReadDef);
                return;
            }

            //Верхний виджет (Идентификационные данные устройства)
            Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;

            if (!Dev.StopEx) //Остановка обмена
            {
                MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption, MessageBoxButtons.OK);
                return;
            }

            // If this unlock fails, no identity writes are tried, but the summary below still
            // reports an error.
            retPasswError = Dev.WriteSHAcode(Dev.psvd_DQC_lvl, Constants.psvd_DQC);
            if (retPasswError != "")
            {
                AddLogMsg(retPasswError);
            }
            else
            {
                //Верхний виджет Запись серийного номера
                retSNOper = Dev.SNWrite((int)SNEdit.Value);
                // A failed serial-number write is logged but does not stop the date write, so each
                // field succeeds or fails on its own.
                if (retSNOper != "")
                {
                    AddLogMsg(retSNOper);
                }

                retDataOper = Dev.DATEWrite(DateEdit.Value);
                if (retDataOper != "")
                {
                    AddLogMsg(retDataOper);
                }

                // The identity tab is re-read whenever unlocking succeeded, even if one of the two
                // writes failed, so it shows what the device actually holds.
                if (ExchangeThread(new ThreadStart(ReadExchangeTab)))
                //В случае успешного чтения параметров выполнить обновлении вкладки с идентификационными данными устройства
                {
                    ReFreshIdentifyTab();
                }
            }

            // Any non-empty result from the three steps turns the summary into an error message;
            // details are only in the log.
            if (retPasswError != "" || retDataOper != "" || retSNOper != "")
            {
                MessageBox.Show(Constants.ErrWriteParam, Constants.WarningCaption,
                    MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show(Constants.OkWrite, Constants.OkCaption,
                    MessageBoxButtons.OK);
            }
        }

        private void WrParamBtn_Click(object sender, System.EventArgs e)
        {
            if (CurrentDevice != null && !CurrentDevice.StopEx) //Остановка обмена
            {
                MessageBox.Show(Constants.ExchangeStopNowText, Constants.WarningCaption, MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show(Constants.ExchangeStartText,
                Constants.WarningCaption,
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                AddLogMsg(Constants.MsgWriteParam);
                // Writing runs through ExchangeThread with WriteChannalsTab; its boolean result is
                // not used here.
                ExchangeThread(new ThreadStart(WriteChannalsTab));
            }
        }

        //Обработка texrbox,которые принимают числа от 0 до 9
        private void HEX_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keeps only hexadecimal digits in either case. Every other character, control
            // characters included, is marked handled, so the control drops it.
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9')
                || (e.KeyChar >= 'A' && e.KeyChar <= 'F')
                || (e.KeyChar >= 'a' && e.KeyChar <= 'f')))
                e.Handled = true;
        }

        //Обработка текстовых полей с любыми символами
        private void TEXTEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Drops every character above '~' (0x7E), such as DEL or Cyrillic letters, so only
            // ASCII printable and control characters reach the field.
            if (e.KeyChar > '~')
                e.Handled = true;
        }

        //Доступ к ячейке перед редактированием
        private void TreeXXPnl_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The grid's Tag is expected to hold a Parameter_Class[,] indexed by the same row and
            // column as the grid cells.
            C1.Win.C1FlexGrid.C1FlexGrid GridPar = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            try
            {
                if (LastDevTab == null) //Вкладка устройства не найдена
                {
                    AddLogMsg(Constants.ErrReadDef);
                    return;
                }

                Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;
                Parameter_Class par = (GridPar.Tag as Parameter_Class[,])[e.Row, e.Col];
                // Saves the value before editing so TreeXXPnl_AfterEdit can put it back if the
                // write fails or throws.
                GridEditedValue = GridPar.GetData(e.Row, e.Col);

                // Cancelling here stops the editor from opening on read-only parameters.
                if (par.ReadOnly)//Запись запрещена
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Grid cells accept the same hexadecimal-only keys as HEX_KeyPress.
        /// </summary>
        private void TreeXXPnl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(
               (e.KeyChar >= '0' && e.KeyChar <= '9')
               || (e.KeyChar >= 'A' && e.KeyChar <= 'F')
               || (e.KeyChar >= 'a' && e.KeyChar <= 'f')))
                e.Handled = true;
        }

        /// <summary>
        /// Sends an edited cell value to the device parameter and restores the old value on
        /// failure. It can then re-read the whole channel tab or only the parameters tied to this
        /// one.
        /// </summary>
        private void TreeXXPnl_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            string ret = "";
            C1.Win.C1FlexGrid.C1FlexGrid GridPar = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            if (LastDevTab == null) //Вкладка устройства не найдена
            {
                AddLogMsg(Constants.ErrReadDef);
                return;
            }

            Dev_Universal_Class Dev = LastDevTab.Tag as Dev_Universal_Class;
            Parameter_Class par = (GridPar.Tag as Parameter_Class[,])[e.Row, e.Col];

            // Action-button cells run their action elsewhere, so the edit event writes nothing for
            // them.
            if (par.Type == Parameter_Class.ParType.GoGoBtn) //Если нажатие нопки-действия обработка не нужна
            {
                return;
            }

            try
            {
                // WriteParam returns an empty string on success; any other text is an error to
                // report.
                ret = par.WriteParam(GridPar.GetData(e.Row, e.Col));
                if (ret != "")
                {
                    if (par.Type != Parameter_Class.ParType.GoGoBtn)
                    {
                        // Puts back the value captured in BeforeEdit, so the grid does not show a
                        // value the device rejected.
                        GridPar[e.Row, e.Col] = GridEditedValue;
                    }

                    MessageBox.Show(ret, Constants.ErrorCaption, MessageBoxButtons.OK);
                    AddLogMsg(ret);
                }

                // AfterRefresh asks for a full re-read of the channel tab, for parameters whose
                // change affects other values.
                if (par.AfterRefresh && par.Type != Parameter_Class.ParType.GoGoBtn)
                {
                    if (ExchangeThread(new ThreadStart(ReadChannalsTab)))
                    //В случае успешного чтения параметров выполнить обновлении вкладки с параметрами
                    {
                        ReFreshChannalsTab(Dev);
                    }
                }

                // RefreshOne is the lighter choice: only the parameters in RefreshablePar are
                // read, and then the tab is redrawn from the values already held.
                if (par.RefreshOne)
                {
                    foreach (Parameter_Class outPar in par.RefreshablePar)
                    {
                        outPar.ReadParam();
                    }
                    ReFreshChannalsTab(Dev);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from writing or re-reading are handled like a failed write: the cell
                // is rolled back, then the error is shown and logged.
                if (par.Type != Parameter_Class.ParType.GoGoBtn)
                {
                    GridPar[e.Row, e.Col] = GridEditedValue;
                }
                MessageBox.Show(ex.Message, Constants.ErrorCaption, MessageBoxButtons.OK);
                AddLogMsg("GridAfterEdit error:  " + ex.Message);
            }
        }

        private void GraphGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Each chart-grid column carries its parameter in UserData; rows 1 to 3 hold the scan
            // flag, the chart-visibility flag and the colour index.
            Parameter_Class par = (GraphGrid.Cols[e.Col].UserData) as Parameter_Class;

            switch (e.Row)
            {
                case 1:  // запись канала в скан
                    if (GraphGrid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked)
                    {
                        par.ExEnabled = true;
                    }
                    else
                    {
                        par.ExEnabled = false;
                    }
                    break;
                case 2:  // отобрадение на графике
                    if (GraphGrid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked)
                    {
                        par.GrEnabled = true;
                    }
                    else
                    {
                        par.GrEnabled = false;
                    }

                    // Exclude is used instead of hiding, so a switched-off series is dropped from
                    // the chart entirely.
                    if (par.GrEnabled)
                        par.Serie.Display = SeriesDisplayEnum.Show;
                    else
                        par.Serie.Display = SeriesDisplayEnum.Exclude;
                    break;
                case 3:  // цвет графика
                    int iDat = (int)GraphGrid.GetData(e.Row, e.Col);
                    // Clamps the colour index to the bounds of Constants.ColorList before the byte
                    // cast. With eight colours, 12 becomes 7 and -3 becomes 0.
                    if (iDat < 0) iDat = 0;
                    if (iDat >= Constants.ColorList.Length) iDat = Constants.ColorList.Length - 1;
                    par.Set_color((byte)iDat);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// The button caption doubles as the state: "Обмен" starts polling and "Стоп" stops it. The
        /// caption goes back to "Обмен" in After4019Thread, not in the stop branch.
        /// </summary>
        private void ExchangeBtn_Click(object sender, System.EventArgs e)
        {
            Dev_4019_Class dev = null;

            if (LastDevTab == null) // выыз кнопки обмена с устройством
            {
                AddLogMsg(Constants.ErrorCaption);
                return;
            }
            dev = LastDevTab.Tag as Dev_4019_Class;
            if (ExchangeBtn.Text == "Обмен")
            {
                try
                {
                    if (MessageBox.Show(Constants.ExchangeStartText,
                         Constants.WarningCaption, MessageBoxButtons.YesNo) == DialogResult.Yes) // Разрешение запуска цыкла опроса
                    {
                        // StopEx is cleared before the thread starts, so the other handlers treat
                        // the device as busy.
                        dev.StopEx = false;

                        OprPeriod.Enabled = false;
                        // Keeps the period in seconds within (0, 100] before converting to
                        // milliseconds. For example, 2.5 gives 2500 ms, 0 becomes 0.1 and gives
                        // 100 ms, and 150 becomes 100 and gives 100000 ms.
                        if ((double)OprPeriod.Value > 100) OprPeriod.Value = 100d;
                        if ((double)OprPeriod.Value <= 0) OprPeriod.Value = 0.1;

                        dev.ExPeriod = (int)((double)OprPeriod.Value * 1000);
                        // After4019Thread is passed as the callback that puts the controls back
                        // when the exchange ends.
                        dev.StartExchange(new Dev_4019_Class.AfterThread(After4019Thread));
                        timer4019Ex.Enabled = true;

                        ExchangeBtn.Text = "Стоп";
                        ExchangeBtn.Appearance = ExchangeBtn.Appearances["StopAppearance"];
                    }
                }
                catch (Exception ex)
                {
                    // If starting fails, the caption is reset so the next click tries to start
                    // again.
                    ExchangeBtn.Text = "Обмен";
                    AddLogMsg("Start exchange 4019 error:  " + ex.Message);
                }
            }
            else
            {
                try
                {
                    // The stop prompt appears only while the thread is alive; otherwise the click
                    // does nothing.
                    if (dev.ExchangeThread != null && dev.ExchangeThread.IsAlive
                        && MessageBox.Show(Constants.ExchangeStopText,
                         Constants.WarningCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        dev.StopEx = true;
                        // Waits at most five seconds for the thread to see StopEx and finish; the
                        // reference is cleared even if it is still running.
                        dev.ExchangeThread.Join(5000);
                        dev.ExchangeThread = null;
                    }
                }
                catch (Exception ex)
                {
                    AddLogMsg("Stop exchange 4019 error:  " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Puts the controls back in their idle state after an exchange ends, then moves any
        /// collected error messages into the log.
        /// </summary>
        private void After4019Thread(Dev_4019_Class Dev)
        {
            timer4019Ex.Enabled = false;
            OprPeriod.Enabled = true;
            ExchangeBtn.Text = "Обмен";
            ExchangeBtn.Appearance = ExchangeBtn.Appearances["StartAppearance"];

            if (Dev.LastErrMsg.Count > 0)
            {
                // StopEx still false means the exchange ended without a user stop, so the user is
                // told it stopped because of errors.
                if (!Dev.StopEx)
                {
                    MessageBox.Show(Constants.ExchangeErrStopText, Constants.ErrorCaption, MessageBoxButtons.OK);
                }
                // Locking SyncRoot makes logging and clearing one step for any code that locks the
                // same root, so no message is lost between them.
                lock (Dev.LastErrMsg.SyncRoot)
                {
                    foreach (string Msg in Dev.LastErrMsg)
                    {
                        AddLogMsg(Msg);
                    }
                    Dev.LastErrMsg.Clear();
                }
            }
        }
    }
}
