/*
 * Holds the program's shared settings, device type codes, Russian message texts, labels for the
 * register selection tree, the byte arrays used for protected writes, and the chart color palette.
 * Most members are public static fields rather than constants, so any code can reassign them at
 * run time. Only the five device type codes are compile-time constants. Parameter_Class reads
 * ColorList when it colors chart series, reads the psvd arrays when it writes protected
 * parameters, and uses the captions and texts for its message boxes.
 */
using System.Drawing;

namespace MODBUS_config
{
	/// <summary>
	/// Содержит константы и текст сообщений.
	/// </summary>
	public class Constants
	{
		#region Константы
		/// <summary>
		/// Имя файла конфигурации програмы.
		/// </summary>
		public	static	string			ApplicationDIR				= "";
		/// <summary>
		/// Имя файла для журнала ошибок
		/// </summary>
		public	static	string			LOGfile						= "";
		/// <summary>
		/// Будет ли программа сохранять журнал ошибок.
		/// </summary>
		public	static	bool			EnableLOG					= false;
		/// <summary>
		/// Количество записей, сохраняемых в журнале ошибок.
		/// </summary>
		public	static	uint			LOGLength					= 100;

		/// <summary>
		/// Device type codes declared as const int, so, unlike the other members, they can be used
		/// as switch case labels.
		/// </summary>
		public	const	int				cEL4015						= 0x4000105; 
		public	const	int				cEL4019						= 0x4000109; 
		public	const	int				cEL4059						= 0x4000509; 
		public	const	int				cEL4060						= 0x4000600; 
		public	const	int				cADAM4017					= 0x40175000; 
		#endregion
		#region Текст сообщений в журнале ошибок
		/// <summary>
		/// Log message texts are static fields, not constants, so they can be replaced at run time.
		/// </summary>
		public	static	string			LOGresetCOM	=	"Установлены базовые настройки порта."									;
		public	static	string			LOGstartSearch	=	"Запущен процесс поиска устройств на порте."								;
		public	static	string			LOGbreakSearch	=	"Процесс поиска устройств прерван пользователем."							;
		/// <summary>
		/// Ends with a colon and a space so the number of found devices can be appended directly
		/// after the text.
		/// </summary>
		public	static	string			LOGendSearch	=	"Процесс поиска устройств завершен. Найдено устройств: "					;
		public	static	string			LOGbaudChange	=	"Изменена скорость обмена."													;
		public	static	string			LOGparityChange	=	"Изменен паритет."															;
		public	static	string			LOGstopbitChange=	"Изменено количество стоп бит."											        ;
		#endregion
		#region Пассвords

		/// <summary>
		/// These arrays are passed to ParentDevice.WriteSHAcode by Parameter_Class.InvalidateParam:
		/// psvd_Adjuster for Adjuster-level parameters and psvd_DQC for OTK-level ones. Both are
		/// 17-byte fields rather than constants, so their contents can be filled in at run time.
		/// </summary>
		public static byte[] psvd_Adjuster =	new byte [17];
		public static byte[] psvd_DQC =          new byte [17];
		public static byte[] psvd_Debug =           new byte [3]{1,2,3};
		#endregion
		#region Текст для формы выбора регистров
		/// <summary>
		/// Column headers for the register selection tree: Tree4019_0 heads the register number
		/// column and Tree4019_1 heads the polling column.
		/// </summary>
		public	static	string			Tree4019_0	=	"Номер регистра"							;
		public	static	string			Tree4019_1	=	"Опрос"										;
		/// <summary>
		/// Row labels r1 to r19 cover measurement values and ADC control registers, and each text
		/// ends with the register's short name in parentheses.
		/// </summary>
		public	static	string			Tree4019_r1	=	"Разрешение работы каналов (ENCN)"			;
		public	static	string			Tree4019_r2	=	"Измеряемая величина (ValueNorm) Hex"		;
		public	static	string			Tree4019_r3	=	"Измеряемая величина (Value)"				;
		public	static	string			Tree4019_r4	=	"Защелкнутая измеряемая величина (LatchValue)";
		public	static	string			Tree4019_r5	=	"Измеряемая величина (ValueAttr)"			;
		public	static	string			Tree4019_r6	=	"Статус измер. канала (ValueError)"			;
		public	static	string			Tree4019_r7	=	"Время измерения (ValueTime)"				;
		public	static	string			Tree4019_r8	=	"Температура компенсатора 1 и 2 (TempComp)"	;
		public	static	string			Tree4019_r9	=	"Тип датчика (SensType)"					;
		public	static	string			Tree4019_r10 =	"Использ-ть внешн. Т комп-ра (UseExtTcomp)"	;
		public	static	string			Tree4019_r11 =	"Смещение Т компенсации (TCompOffset)"		;
		public	static	string			Tree4019_r12 =	"Смещение (Offset)"							;

		/// <summary>
		/// r13 to r18 are the ADC measurement rates and the self-calibration and compensator
		/// measurement periods and triggers; r19 is the general device error register.
		/// </summary>
		public	static	string			Tree4019_r13 =	"Частота измерений АЦП для каналов (FADC)"	;
		public	static	string			Tree4019_r14 =	"Период самокалибровки АЦП (dTSelfCalibADC)";
		public	static	string			Tree4019_r15 =	"Провести самокалибровку АЦП (GoSelfCalibADC)";
		public	static	string			Tree4019_r16 =	"Частота измерений АЦП для комп. (FADCcomp)";
		public	static	string			Tree4019_r17 =	"Период измерения компенсаторов (dTCompMeter)";
		public	static	string			Tree4019_r18 =	"Измерить компенсаторы (GoCompMeter)"		;
		public	static	string			Tree4019_r19 =	"Общие ошибки прибора (DeviceError)"		;

		/// <summary>
		/// r20 is a group heading and carries no register short name; the labels after it form the
		/// calibration coefficient block.
		/// </summary>
		public	static	string			Tree4019_r20 =	"Калибровочные коэффициенты"				;
		/// <summary>
		/// r21 is the compensators' reference resistance and stands outside the range pairs. From
		/// r22 on, labels come in offset/slope pairs for ranges 0 to 15, with range n at r(22+2n)
		/// and r(23+2n), so range 5 is r32 and r33.
		/// </summary>
		public	static	string			Tree4019_r21 =	"R опоры компенсаторов (RRefComp)"			;
		public	static	string			Tree4019_r22 =	"Смещение нуля для диапазона 0 (OffsetRange0)";
		public	static	string			Tree4019_r23 =	"Наклон для диапазона 0 (Slope0)"			;
		public	static	string			Tree4019_r24 =	"Смещение нуля для диапазона 1 (OffsetRange1)";
		public	static	string			Tree4019_r25 =	"Наклон для диапазона 1 (Slope1)"			;
		public	static	string			Tree4019_r26 =	"Смещение нуля для диапазона 2 (OffsetRange2)";
		public	static	string			Tree4019_r27 =	"Наклон для диапазона 2 (Slope2)"			;
		public	static	string			Tree4019_r28 =	"Смещение нуля для диапазона 3 (OffsetRange3)";
		public	static	string			Tree4019_r29 =	"Наклон для диапазона 3 (Slope3)"			;
		public	static	string			Tree4019_r30 =	"Смещение нуля для диапазона 4 (OffsetRange4)";
		public	static	string			Tree4019_r31 =	"Наклон для диапазона 4 (Slope4)"			;
		public	static	string			Tree4019_r32 =	"Смещение нуля для диапазона 5 (OffsetRange5)";
		public	static	string			Tree4019_r33 =	"Наклон для диапазона 5 (Slope5)"			;
		public	static	string			Tree4019_r34 =	"Смещение нуля для диапазона 6 (OffsetRange6)";
		public	static	string			Tree4019_r35 =	"Наклон для диапазона 6 (Slope6)"			;
		public	static	string			Tree4019_r36 =	"Смещение нуля для диапазона 7 (OffsetRange7)";
		public	static	string			Tree4019_r37 =	"Наклон для диапазона 7 (Slope7)"			;
		public	static	string			Tree4019_r38 =	"Смещение нуля для диапазона 8 (OffsetRange8)";
		public	static	string			Tree4019_r39 =	"Наклон для диапазона 8 (Slope8)"			;
		public	static	string			Tree4019_r40 =	"Смещение нуля для диапазона 9 (OffsetRange9)";
		public	static	string			Tree4019_r41 =	"Наклон для диапазона 9 (Slope9)"			;
		public	static	string			Tree4019_r42 =	"Смещение нуля для диапазона 10 (OffsetRange10)";
		public	static	string			Tree4019_r43 =	"Наклон для диапазона 10 (Slope10)"			;
		public	static	string			Tree4019_r44 =	"Смещение нуля для диапазона 11 (OffsetRange11)";
		public	static	string			Tree4019_r45 =	"Наклон для диапазона 11 (Slope11)"			;
		public	static	string			Tree4019_r46 =	"Смещение нуля для диапазона 12 (OffsetRange12)";
		public	static	string			Tree4019_r47 =	"Наклон для диапазона 12 (Slope12)"			;
		public	static	string			Tree4019_r48 =	"Смещение нуля для диапазона 13 (OffsetRange13)";
		public	static	string			Tree4019_r49 =	"Наклон для диапазона 13 (Slope13)"			;
		public	static	string			Tree4019_r50 =	"Смещение нуля для диапазона 14 (OffsetRange14)";
		public	static	string			Tree4019_r51 =	"Наклон для диапазона 14 (Slope14)"			;
		public	static	string			Tree4019_r52 =	"Смещение нуля для диапазона 15 (OffsetRange15)";
		/// <summary>
		/// r53, the slope for range 15, is the last label: 32 range labels plus r20 and r21 make 34
		/// entries in the calibration block.
		/// </summary>
		public	static	string			Tree4019_r53 =	"Наклон для диапазона 15 (Slope15)"			;
		#endregion
		#region Стандартные формы сообщений
		/// <summary>
		/// Message box captions; Parameter_Class.GoGoBtn_Click uses WarningCaption, ErrorCaption
		/// and OkCaption as MessageBox titles.
		/// </summary>
		public	static	string			WarningCaption			= "Внимание!"					;
		public	static	string			ErrorCaption			= "Ошибка!"						;
		public	static	string			OkCaption				= "Ok"							;
		public	static	string			MsgExchangeCaption		= "Обмен с устройством"			;
		/// <summary>
		/// Several process texts end with a space, so further text can be appended after them.
		/// </summary>
		public	static	string			MsgReadAll				= "Чтение всех параметров прибора. ";
		public	static	string			MsgRWParams				= "Идет обмен с прибором ";
		public	static	string			MsgProcessBreak			= "Прервать процесс?"			;
		public	static	string			MsgRWAbort				= "Обмен с прибором прерван пользователем. ";

		public	static	string			OkWrite					= "Запись успешно завершена.";
		public	static	string			ErrorDef				= "Ошибка. Неопознанная.";
		
		/// <summary>
		/// Read and write errors come in pairs: the Def variant reports an unidentified error, and
		/// the Param variant sends the user to the message log.
		/// </summary>
		public	static	string			ErrReadDef				= "Ошибка чтения параметров из прибора. Неопознанная.";
		public	static	string			ErrReadParam			= "Ошибка чтения параметров из прибора. Cм. журнал сообщений.";
		public	static	string			ErrWriteDef				= "Ошибка записи параметров в прибор. Неопознанная.";
		public	static	string			ErrWriteParam			= "Ошибка записи параметров в прибор. Cм. журнал сообщений.";

		public	static	string			MsgWriteExParam			= "Запись новых параметров обмена с прибором. ";
		public	static	string			MsgReadExParam			= "Чтение параметров идентификации прибора. "	;
		public	static	string			MsgReadParam			= "Чтение параметров прибора. ";
		public	static	string			MsgWriteParam			= "Запись параметров в прибор. ";
		/// <summary>
		/// Phrased as questions to confirm writing, calibration, hardware restart, restoring
		/// defaults, and verifying or restoring calibration coefficients.
		/// </summary>
		public	static	string			MsgWriteQ				= "Записать параметры в прибор? ";
		public	static	string			MsgCalib				= "Начать калибровку?";
		public	static	string			MsgReset				= "Выполнить аппаратный перезапуск прибора?";	
		public	static	string			MsgDef					= "Восстановить заводские значения параметров? ";
		public	static	string			MsgVerify				= "Проверить на совпадение копию калибровочных коэффициентов? ";
		public	static	string			MsgRestore				= "Восстановить заводские значения калибровочных коэффициентов? ";

		public	static	string			ExchangeStartText		= "Начать процедуру обмена с прибором? " ;
		public	static	string			ExchangeStopText		= "Остановить обмен с прибором? "		 ;
		public	static	string			ExchangeErrStopText		= "Нет связи с прибором! Обмен остановлен! Проверьте связь и питание прибора и повторите попытку." ;
		/// <summary>
		/// GoGoBtn_Click shows this warning when ParentDevice.StopEx is false, that is, when an
		/// exchange with the device is still running.
		/// </summary>
		public	static	string			ExchangeStopNowText		= "Идёт работа с прибором. Прервите текущий обмен и повторите попытку." ;

		public	static	string			InitStartText			= "Вы действительно хотите восстановить по умолчанию значения всех параметров в памяти прибора? " ; 

		/// <summary>
		/// Shown when a parameter set is loaded or saved with no device selected; the two texts
		/// differ only in load versus save.
		/// </summary>
		public	static	string			OpenSetErrText			= "Прибор не выбран. Выберите сначала прибор для загрузки параметров." ;
		public	static	string			SaveSetErrText			= "Прибор не выбран. Выберите сначала прибор для сохранения его параметров." ;
		#endregion

		/// <summary>
		/// Palette of 28 colors indexed by a byte. Parameter_Class.Set_color clamps any index of 28
		/// or more to 27 (Tan), and the Parameter_Class constructor wraps the parameter count into
		/// range, so new series cycle through the palette.
		/// </summary>
		public static Color[] ColorList = new Color[28]
			{Color.White , Color.Black , Color.Gray , Color.Silver , Color.Olive ,
			 Color.Green , Color.LimeGreen , Color.LawnGreen , Color.Cyan , Color.DeepSkyBlue , 
			 Color.SkyBlue , Color.SteelBlue , Color.Navy , Color.Blue , Color.MediumSlateBlue,
			 Color.BlueViolet , Color.Violet , Color.Magenta , Color.DeepPink , Color.Crimson ,
			 Color.Red  , Color.RosyBrown , Color.Coral , Color.Khaki , Color.Yellow ,
			 Color.Orange , Color.Gold , Color.Tan  
			 };
	}
}
