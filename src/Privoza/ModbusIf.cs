/*
 * Wraps a serial port and a Modbus RTU master to read and write registers on a slave device.
 * InitializePort must run first: it opens the port and creates the master that every raw read and
 * write goes through, so calling them before that uses a null master. The typed Read overloads
 * turn one or two registers into a short, int or float, and turn serial, slave and format errors
 * into ErrorType codes. The string-driven Read picks an overload by size and reports failure as
 * NaN, which Poll and CommunicateToSwitchProtocol turn into a bool. Write splits a value into
 * registers and sends it to holding registers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Modbus.Device;
using System.IO.Ports;
using System.Text;

namespace Privoza
{

    /// <summary>
    /// This class handles the communication to and from the ModbusLink device.
    /// </summary>
    public class ModbusIf
    {

        // Global data fields of the ModbusIf class.

        #region Global Variables

        //The serial port object used for communication.
        public SerialPort serialPort = new SerialPort();

        //Enumerator containing "types" of errors that can occur during 
        //communication to and from the ModbusLink device. 
        public enum ErrorType { OK, InvalidAddress, InvalidType, InvalidValue, CouldNotRead, CouldNotWrite, SerialException, ModbusSlaveException, Timeout }

        //Enumerator containing the different coding for writing a value
        //to a register on the ModbusLink device.
        private enum WriteStates { DetermineType, Write, WaitForPort, Done }

        //Enumerator containing the different kinds of registers that can be addressed as well as written to,
        //on the ModbusLink device.
        public enum RegisterType { HoldingRegister, InputRegister }

        /// <summary>
        /// Maps Modbus exception codes to short messages worded for the user.
        /// </summary>
        private static Dictionary<int, string> FriendlyExceptionMessages = new Dictionary<int, string>() {
	        {2, "The Selected address is not valid."},
	        {3, "Value exceeds limits."},
	        {11, "Modbus ID not found."}
        };

        #endregion

        //ModbusIf class constructor.
        public ModbusIf()
        {
        }

        /// <summary>
        /// Assigned only by InitializePort after the port opens, so it stays null until then. A
        /// failed open leaves the previous master, or null, in place.
        /// </summary>
        private IModbusSerialMaster modbusMaster;

        /// <summary>
        /// Reports only the port state; it does not show whether a master exists or whether any
        /// slave answers.
        /// </summary>
        public bool IsOpen()
        {
            return this.serialPort.IsOpen;
        }


        //From the interface (UI) the user may overwrite the autobaudmode and manually enter baudvalue. This method must then be called.
        public void InitializePort(string portName, int baud, System.IO.Ports.Parity parity, System.IO.Ports.StopBits stopbits)
        {
            try
            {
                // Closing first lets the settings below be changed, since SerialPort rejects some
                // of them, such as PortName, while the port is open. Closing a port that is
                // already closed is allowed.
                serialPort.Close();
                serialPort.PortName = portName;
                serialPort.BaudRate = baud;
                serialPort.DataBits = 8;
                serialPort.Parity = parity;
                serialPort.StopBits = stopbits;
                serialPort.Open();

                // The RTU master is bound to this open port. The transport values that follow (two
                // retries, a 2000 ms read timeout and 100 ms between retries) are also what
                // CommunicateToSwitchProtocol puts back.
                modbusMaster = ModbusSerialMaster.CreateRtu(serialPort);
                modbusMaster.Transport.Retries = 2;
                modbusMaster.Transport.ReadTimeout = 2000;
                modbusMaster.Transport.WaitToRetryMilliseconds = 100;


            }
            catch (System.IO.IOException e)
            {
                // Failures are shown to the user and not rethrown, and only these three exception
                // types are caught, so callers should check IsOpen afterwards. Other exception
                // types reach the caller.
                MessageBox.Show("Could not Open serial port. " + e.Message, "Initialize Serial Port Failed");
            }
            catch (Modbus.SlaveException e)
            {
                MessageBox.Show("Could not configure Modbus. " + e.Message, "Initialize Modbus Failed");
                // Here the port opened but the master setup failed, so the port is closed again.
                serialPort.Close();
            }
            catch (System.UnauthorizedAccessException e)
            {
                MessageBox.Show("Could not Open serial port. " + e.Message, "Initialize Serial Port Failed");
            }

        }


        /// <summary>
        /// Returns true when the read gives a value. Exceptions from Read other than a timeout, such
        /// as a null master, reach the caller.
        /// </summary>
        public bool Poll(byte slaveID, string size, RegisterType type, UInt16 register)
        {

            bool foundSlaveID = false;

            try
            {
                // Read gives NaN when the typed Read overloads report a serial, slave or format
                // error, so that and a timeout make Poll return false.
                foundSlaveID = !float.IsNaN(Read(slaveID, size, type, register));

            }
            catch (System.TimeoutException)
            {
            }

            return foundSlaveID;
        }


        /// <summary>
        /// Makes one read with many short attempts: up to 200 retries with a 20 ms timeout and no
        /// wait between them, roughly 200 × 20 ms = 4 s in all. A NaN result or a timeout gives
        /// false, and a NotImplementedException is reported in a message box.
        /// </summary>
        public bool CommunicateToSwitchProtocol(byte slaveID, string size, RegisterType type, UInt16 register)
        {
            bool foundSlaveID = false;

            modbusMaster.Transport.Retries = 200;
            modbusMaster.Transport.ReadTimeout = 20;
            modbusMaster.Transport.WaitToRetryMilliseconds = 0;

            try
            {
                foundSlaveID = !float.IsNaN(Read(slaveID, size, type, register));

            }
            catch (System.NotImplementedException)
            {
                MessageBox.Show("Exception: System.NotImplementedException. Possible solution, connect GND on bus");
            }
            catch (System.TimeoutException)
            {
            }

            // These lines run only when the read returns or throws one of the two caught types.
            // They put back the values InitializePort sets.
            modbusMaster.Transport.Retries = 2;
            modbusMaster.Transport.ReadTimeout = 2000;
            modbusMaster.Transport.WaitToRetryMilliseconds = 100;

            return foundSlaveID;
        }


        /// <summary>
        /// Reopening needs InitializePort, which also builds a new master for the new port.
        /// </summary>
        public void ClosePort()
        {
            try
            {
                serialPort.Close();
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show("Could not Close serial port. " + e.Message, "Initialize Serial Port Failed");
            }
        }


        //Read() will handle the call to the right method according to the passed parameters.
        public float Read(byte slaveID, string size, RegisterType type, UInt16 register)
        {
            // A size string that matches no branch returns this 0 rather than NaN, so Poll counts
            // it as found.
            float value = 0;

            // Register 0 is rejected because addresses are one-based here; the typed overloads
            // subtract one before reading.
            if ((size == null) || (register == 0))
            {
                return float.NaN;
            }

            // The size names are compared with exact, case-sensitive matching, so only "Float",
            // "16bit" and "32bit" select a read.
            if (size.Equals("Float"))
            {
                //read float!
                Read(slaveID, register, type, out value);
            }
            else if (size.Equals("16bit"))
            {
                short temp = 0;
                // A failed read yields NaN for every size, as the Float overload gives, and not a
                // value that looks like a valid reading.
                value = (Read(slaveID, register, type, out temp) == ErrorType.OK) ? temp : float.NaN;

            }
            else if (size.Equals("32bit"))
            {
                // Two registers form a signed 32-bit value, high word first, as the int overload
                // builds it.
                int temp = 0;
                value = (Read(slaveID, register, type, out temp) == ErrorType.OK) ? temp : float.NaN;

            }

            return value;

        }


        /// <summary>
        /// Returns how many registers the master gave back, so callers can compare it with the
        /// count they asked for. Zero points returns a null array at once with no bus traffic.
        /// Exceptions from the master are not caught here.
        /// </summary>
        public int ReadRawInputRegisters(byte slaveID, UInt16 startAddress, UInt16 numberOfPoints, out UInt16[] values)
        {
            if (numberOfPoints == 0)
            {
                values = null;
                return 0;
            }

            values = modbusMaster.ReadInputRegisters(slaveID, startAddress, numberOfPoints);

            return values.Length;
        }

        /// <summary>
        /// Same contract as ReadRawInputRegisters, but reads holding registers, the kind Write
        /// targets.
        /// </summary>
        public int ReadRawHoldingRegisters(byte slaveID, UInt16 startAddress, UInt16 numberOfPoints, out UInt16[] values)
        {
            if (numberOfPoints == 0)
            {
                values = null;
                return 0;
            }

            values = modbusMaster.ReadHoldingRegisters(slaveID, startAddress, numberOfPoints);


            return values.Length;
        }

        /// <summary>
        /// One value uses the single-register write and several use the multiple-register write.
        /// The return is the count sent, not a reply from the slave. Errors thrown by the master
        /// reach the caller.
        /// </summary>
        public int WriteRawHoldingRegisters(byte slaveID, UInt16 startAddress, UInt16[] values)
        {

            if (values == null)
            {
                return 0;
            }

            if (values.Length == 1)
            {
                modbusMaster.WriteSingleRegister(slaveID, startAddress, values[0]);
            }
            else
            {
                modbusMaster.WriteMultipleRegisters(slaveID, startAddress, values);
            }

            return values.Length;
        }


        /// <summary>
        /// Reads two registers and packs them high word first into a 32-bit pattern, whose bits are
        /// then reinterpreted as a float. Example: registers 0x3F80 and 0x0000 give 0x3F800000,
        /// which is 1.0f.
        /// </summary>
        public ErrorType Read(byte slaveID, UInt16 address, RegisterType typeOfRegister, out float value)
        {
            UInt16[] valueData = new UInt16[2];
            int valuesRead = 0;
            ErrorType retval = ErrorType.OK;

            //Verify Parameters.
            if (address < 1)
            {
                value = float.NaN;
                return ErrorType.InvalidAddress;
            }

            try
            {
                if (typeOfRegister == RegisterType.HoldingRegister)
                {
                    // Callers pass one-based addresses, while the protocol offsets are zero-based,
                    // so address 1 reads offset 0.
                    valuesRead = ReadRawHoldingRegisters(slaveID, (UInt16)(address - 1), 2, out valueData);
                }
                else if (typeOfRegister == RegisterType.InputRegister)
                {
                    valuesRead = ReadRawInputRegisters(slaveID, (UInt16)(address - 1), 2, out valueData);
                }

                //Check if 2 registers were read from buffer.
                if (valuesRead == 2)
                {
                    //Get Value.
                    value = BitConverter.ToSingle(System.BitConverter.GetBytes(((uint)valueData[0] << 16) + (valueData[1])), 0);
                    retval = ErrorType.OK;
                }
                else
                {
                    value = float.NaN;
                    retval = ErrorType.CouldNotRead;
                }

            }
            catch (System.IO.IOException)
            {
                value = float.NaN;
                retval = ErrorType.SerialException;
            }
            catch (Modbus.SlaveException)
            {
                value = float.NaN;
                retval = ErrorType.ModbusSlaveException;
            }
            catch (System.FormatException)
            {
                // A malformed response is reported with the same code as a SlaveException.
                value = float.NaN;
                retval = ErrorType.ModbusSlaveException;
            }
            catch (System.InvalidOperationException)
            {
                value = float.NaN;
                retval = ErrorType.CouldNotRead;
                // Only this case shows a message box; every other failure returns its code
                // silently.
                MessageBox.Show("Modbus read() float. System.InvalidOperationException");
            }

            return retval;
        }


        /// <summary>
        /// Combines two registers high word first into a signed int. Example: 0xFFFF and 0xFFFE
        /// give 0xFFFF0000 + 0xFFFE = 0xFFFFFFFE, which is -2.
        /// </summary>
        public ErrorType Read(byte slaveID, UInt16 address, RegisterType typeOfRegister, out int value)
        {
            UInt16[] valueData = new UInt16[2];
            int valuesRead = 0;
            ErrorType retval = ErrorType.OK;

            //Verify Parameters.
            if (address < 1)
            {
                value = 0;
                return ErrorType.InvalidAddress;
            }

            try
            {
                if (typeOfRegister == RegisterType.HoldingRegister)
                {
                    valuesRead = ReadRawHoldingRegisters(slaveID, (UInt16)(address - 1), 2, out valueData);
                }
                else if (typeOfRegister == RegisterType.InputRegister)
                {
                    valuesRead = ReadRawInputRegisters(slaveID, (UInt16)(address - 1), 2, out valueData);
                }
                else
                {
                    valuesRead = 0;
                }

                //Check if 2 registers were read from buffer.
                if (valuesRead == 2)
                {
                    //Get Value.
                    value = (valueData[0] << 16) + (valueData[1]);
                    retval = ErrorType.OK;
                }
                else
                {
                    value = 0;
                    retval = ErrorType.CouldNotRead;
                }

            }
            catch (System.IO.IOException)
            {
                value = 0;
                retval = ErrorType.SerialException;
            }
            catch (Modbus.SlaveException)
            {
                value = 0;
                retval = ErrorType.ModbusSlaveException;
            }
            catch (System.FormatException)
            {
                value = 0;
                retval = ErrorType.ModbusSlaveException;
            }
            catch (System.InvalidOperationException)
            {
                value = 0;
                retval = ErrorType.CouldNotRead;
                MessageBox.Show("Modbus read() int. System.InvalidOperationException");
            }

            return retval;
        }


        /// <summary>
        /// Reads a single register and casts it to short in the default unchecked context, so
        /// 0xFFFF comes back as -1.
        /// </summary>
        public ErrorType Read(byte slaveID, UInt16 address, RegisterType typeOfRegister, out short value)
        {
            UInt16[] valueData = new UInt16[1];
            int valuesRead = 0;
            ErrorType retval = ErrorType.OK;

            //Verify Parameters.
            if (address < 1)
            {
                value = 0;
                return ErrorType.InvalidAddress;
            }

            try
            {
                if (typeOfRegister == RegisterType.HoldingRegister)
                {
                    valuesRead = ReadRawHoldingRegisters(slaveID, (UInt16)(address - 1), 1, out valueData);
                }
                else if (typeOfRegister == RegisterType.InputRegister)
                {
                    valuesRead = ReadRawInputRegisters(slaveID, (UInt16)(address - 1), 1, out valueData);
                }
                else
                {
                    valuesRead = 0;
                }

                //Check if 1 register was read from buffer.
                if (valuesRead == 1)
                {
                    //Get Value.
                    value = (short)valueData[0];
                    retval = ErrorType.OK;
                }
                else
                {
                    value = 0;
                    retval = ErrorType.CouldNotRead;
                }
            }
            catch (System.IO.IOException)
            {
                value = 0;
                retval = ErrorType.SerialException;
            }
            catch (Modbus.SlaveException)
            {
                value = 0;
                retval = ErrorType.ModbusSlaveException;
            }
            catch (System.FormatException)
            {
                value = 0;
                retval = ErrorType.ModbusSlaveException;
            }
            catch (System.InvalidOperationException)
            {
                value = 0;
                retval = ErrorType.CouldNotRead;
                MessageBox.Show("Modbus read() short. System.InvalidOperationException");
            }
            return retval;
        }




        //Write integer and float values to register address.
        public ErrorType Write(byte slaveID, UInt16 address, object data)
        {
            ErrorType retval = ErrorType.OK;
            UInt16[] convertData = null;

            //Get the orignal type, as we need to reassemble below.
            Type originalType = data.GetType();

            if (originalType.Equals(typeof(short)))
            {
                convertData = new UInt16[1];
                // A boxed value must be unboxed as its exact type, so it is unboxed as short first
                // and then reinterpreted as ushort. For example, -1 becomes 0xFFFF.
                convertData[0] = (UInt16)(short)data;
            }
            else if (originalType.Equals(typeof(System.UInt16)))
            {
                convertData = new System.UInt16[1];
                convertData[0] = (UInt16)data;

            }
            else if (originalType.Equals(typeof(int)))
            {
                convertData = new UInt16[2];
                byte[] temp = System.BitConverter.GetBytes((int)data);
                // On a little-endian machine, as this indexing expects, temp[3] is the top byte.
                // So 0x12345678 gives the registers 0x1234 and 0x5678.
                convertData[0] = (UInt16)((temp[3] << 8) + temp[2]);
                convertData[1] = (UInt16)((temp[1] << 8) + temp[0]);
            }
            else if (originalType.Equals(typeof(float)))
            {
                //Verify data including float.NaN.
                if (!float.IsNaN((float)data))
                {
                    convertData = new UInt16[2];
                    byte[] temp = System.BitConverter.GetBytes((float)data);
                    // The same split is applied to the float's bit pattern; 1.0f gives 0x3F80 and
                    // then 0x0000.
                    convertData[0] = (UInt16)((temp[3] << 8) + temp[2]);
                    convertData[1] = (UInt16)((temp[1] << 8) + temp[0]);
                }
                else
                {
                    // NaN is refused, so convertData stays null and nothing is written.
                    retval = ErrorType.InvalidValue;
                }
            }
            else
            {
                retval = ErrorType.InvalidType;
            }

            //Verify Parameters.
            if ((retval == ErrorType.OK) && (address < 1))
            {
                // The type is checked before the address, so a bad type at address 0 still reports
                // InvalidType.
                retval = ErrorType.InvalidAddress;
            }

            // Write processed data to registers.
            if ((retval == ErrorType.OK) && (convertData.Length != WriteRawHoldingRegisters(slaveID, (UInt16)(address - 1), convertData)))
            {
                // The short-circuit && above keeps the write, and the null convertData, out of
                // every failure path. Exceptions thrown by the master are not caught here and
                // reach the caller.
                retval = ErrorType.CouldNotWrite;
            }

            return retval;
        }
    }
}
