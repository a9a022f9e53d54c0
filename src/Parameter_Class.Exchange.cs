using System;

namespace MODBUS_config
{
	public partial class Parameter_Class
	{
		public string ReadFloat()
		{
			if(ParentDevice == null)
				return "ParentDevice = null - Unexpected";
			string err = ParentDevice.ReadFloat(StartReg , ref FloatVal , ShortName);
			if(err == "")
			{
				SetShownValues();
				AddGraphPoint();
			}
			return err;
		}

		public string ReadUshort()
		{
			if(ParentDevice == null)
				return "ParentDevice = null - Unexpected";
			string err = ParentDevice.ReadUshort(StartReg , ref UshortVal , ShortName);
			if(err == "")
			{
				SetShownValues();
				AddGraphPoint();
			}
			return err;
		}

		/// <summary>
		/// Берёт регистры параметра из начала ответа группы (Float - два, остальные - один) и возвращает остаток
		/// </summary>
		public ushort[] GetData(ushort[] Registers)
		{
			int cnt = 1;
			if(this.Type == ParType.Float)
			{
				cnt = 2;
				FloatVal = DevBaseClass.RegToFloat(Registers , 0);
			}
			else
				UshortVal = Registers[0];
			SetShownValues();
			AddGraphPoint();
			ushort[] rest = new ushort[Registers.Length - cnt];
			Array.Copy(Registers , cnt , rest , 0 , rest.Length);
			return rest;
		}

		/// <summary>
		/// Записывает в прибор значение из ячейки грида: float, ushort, строку (список, строка, HEX) или bool.
		/// При ошибке прежнее значение параметра сохраняется
		/// </summary>
		public string WriteParam(object value)
		{
			float oldFloat = FloatVal;
			ushort oldUshort = UshortVal;
			bool oldBool = BoolVal;
			if(HEXedited)
			{
				uint hex = Convert.ToUInt32(Convert.ToString(value) , 16);
				if(this.Type == ParType.Float)
					FloatVal = BitConverter.ToSingle(BitConverter.GetBytes(hex) , 0);
				else
					UshortVal = (ushort)hex;
			}
			else
				switch (this.Type)
				{
					case ParType.Float:
						FloatVal = Convert.ToSingle(value);
						break;
					case ParType.Ushort:
						UshortVal = Convert.ToUInt16(value);
						break;
					case ParType.List:
						UshortVal = GetCurrListID(Convert.ToString(value));
						break;
					case ParType.String:
						StringVal = Convert.ToString(value);
						break;
					default:	// Bool, биты, переключатель обмена
						BoolVal = Convert.ToBoolean(value);
						break;
				}
			string err = InvalidateParam();
			if(err != "")
			{
				FloatVal = oldFloat;
				UshortVal = oldUshort;
				BoolVal = oldBool;
			}
			else
				SetShownValues();
			return err;
		}

		/// <summary>
		/// Заполняет по прочитанному значению то, что показывает грид: Bool и биты - BoolVal, HEX - StringVal
		/// </summary>
		private void SetShownValues()
		{
			if(this.Type == ParType.Bool)
				BoolVal = (UshortVal != 0);
			if(this.Type >= ParType.bit1 && this.Type <= ParType.bit16)
				BoolVal = ((UshortVal >> (this.Type - ParType.bit1)) & 1) != 0;
			if(HEXedited)
				StringVal = (this.Type == ParType.Float) ? BitConverter.ToUInt32(BitConverter.GetBytes(FloatVal) , 0).ToString("X8") : UshortVal.ToString("X4");
		}

		/// <summary>
		/// Добавляет прочитанное значение в серию графика, как Value1Read у EL-4019
		/// </summary>
		private void AddGraphPoint()
		{
			if(!GraphExchangeable || !ExEnabled || GraphPointCount <= 1)
				return;
			lock(Serie)
			{
				Serie.X.Add(DateTime.Now);
				Serie.Y.Add(this.Type == ParType.Float ? FloatVal : (float)UshortVal);
				while(Serie.X.Length > GraphPointCount)
				{
					Serie.X.RemoveAt(0);
					Serie.Y.RemoveAt(0);
				}
			}
		}
	}
}
