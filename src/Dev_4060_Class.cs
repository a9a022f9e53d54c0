/*
 * Constructs an EL-4060 device entry, setting its display name and keeping the given port, model
 * and address.
 */
using System;
using System.Windows.Forms;

namespace MODBUS_config {
	public class Dev_4060_Class: DevBaseClass {
		public Dev_4060_Class(SerialPortClass ParentPort, UInt32 Model, Byte Address) {		//Constructor
			Name        = "EL-4060 (Din-4, Dout-4)";
			this.ParentPort = ParentPort;
			this.Model      = Model;
			this.Address    = Address;
		}
	}
}
