// Stand-in for the NModbus4 library (not served by any registry here): a Modbus RTU master over
// the SerialPort it is given, with only the members the program calls. Frames carry CRC-16;
// function codes 3, 4, 6 and 16; a reply that does not come within ReadTimeout is asked for again
// up to Retries times and then gives a TimeoutException; an exception reply gives a
// SlaveException. One request runs at a time, as the UI and the poll thread share the port.
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Modbus
{
    /// <summary>
    /// The slave answered with a Modbus exception reply.
    /// </summary>
    public class SlaveException : Exception
    {
        /// <summary>
        /// The codes appear only in the message; the NModbus4 SlaveException also exposes them as
        /// properties such as FunctionCode and SlaveExceptionCode.
        /// </summary>
        public SlaveException(byte functionCode, byte exceptionCode)
            : base("Slave exception " + exceptionCode + " on function code " + functionCode + ".")
        {
        }
    }
}

namespace Modbus.Device
{
    public interface IModbusSerialMaster
    {
        ModbusSerialTransport Transport { get; }
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
        void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data);
    }

    /// <summary>
    /// Retry and timeout settings of a master; ReadTimeout is the port's own.
    /// </summary>
    public class ModbusSerialTransport
    {
        private readonly SerialPort port;

        internal ModbusSerialTransport(SerialPort port)
        {
            this.port = port;
        }

        public int Retries { get; set; } = 3;
        public int WaitToRetryMilliseconds { get; set; } = 250;

        public int ReadTimeout
        {
            get { return port.ReadTimeout; }
            set { port.ReadTimeout = value; }
        }
    }

    public class ModbusSerialMaster : IModbusSerialMaster
    {
        private readonly SerialPort port;

        private ModbusSerialMaster(SerialPort port)
        {
            this.port = port;
            Transport = new ModbusSerialTransport(port);
        }

        public ModbusSerialTransport Transport { get; }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(serialPort);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(3, slaveAddress, startAddress, numberOfPoints);
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(4, slaveAddress, startAddress, numberOfPoints);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Execute(slaveAddress, new byte[] { 6, (byte)(registerAddress >> 8), (byte)registerAddress, (byte)(value >> 8), (byte)value });
        }

        /// <summary>
        /// Unlike NModbus4, which throws an ArgumentNullException for null data and an
        /// ArgumentException for an empty array or more than 123 registers, this stub does not
        /// check data; null ends in a NullReferenceException at data.Length.
        /// </summary>
        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] pdu = new byte[6 + 2 * data.Length];
            pdu[0] = 16;
            pdu[1] = (byte)(startAddress >> 8);
            pdu[2] = (byte)startAddress;
            pdu[3] = (byte)(data.Length >> 8);
            pdu[4] = (byte)data.Length;
            pdu[5] = (byte)(2 * data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                pdu[6 + 2 * i] = (byte)(data[i] >> 8);
                pdu[7 + 2 * i] = (byte)data[i];
            }
            Execute(slaveAddress, pdu);
        }

        /// <summary>
        /// numberOfPoints is not range-checked, whereas NModbus4 throws an ArgumentException for 0
        /// or more than 125 registers; here any count is sent to the slave.
        /// </summary>
        private ushort[] ReadRegisters(byte functionCode, byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] reply = Execute(slaveAddress, new byte[] { functionCode, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numberOfPoints >> 8), (byte)numberOfPoints });
            if (reply[2] != 2 * numberOfPoints)
            {
                throw new IOException("Reply holds " + reply[2] + " bytes of data, expected " + 2 * numberOfPoints + ".");
            }
            ushort[] values = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
            {
                values[i] = (ushort)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            }
            return values;
        }

        /// <summary>
        /// Sends one request frame and returns the whole reply frame. A missing or damaged reply is
        /// asked for again; an exception reply is not.
        /// </summary>
        private byte[] Execute(byte slaveAddress, byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = slaveAddress;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);

            lock (port)
            {
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        port.DiscardInBuffer();
                        port.Write(frame, 0, frame.Length);
                        return ReadReply(slaveAddress, pdu[0]);
                    }
                    catch (Exception e) when ((e is TimeoutException || e is IOException) && attempt < Transport.Retries)
                    {
                        Thread.Sleep(Transport.WaitToRetryMilliseconds);
                    }
                }
            }
        }

        private byte[] ReadReply(byte slaveAddress, byte functionCode)
        {
            byte[] reply = new byte[256];
            ReadExactly(reply, 0, 2);
            int have = 2;
            int length;
            if (reply[1] == (functionCode | 0x80))
            {
                length = 5;
            }
            else if (functionCode == 3 || functionCode == 4)
            {
                ReadExactly(reply, 2, 1);
                have = 3;
                length = 5 + reply[2];
            }
            else
            {
                length = 8;
            }
            ReadExactly(reply, have, length - have);

            ushort crc = Crc16(reply, length - 2);
            if (reply[length - 2] != (byte)crc || reply[length - 1] != (byte)(crc >> 8))
            {
                throw new IOException("Checksum of the reply failed.");
            }
            if (reply[0] != slaveAddress || (reply[1] & 0x7F) != functionCode)
            {
                throw new IOException("Reply does not match the request.");
            }
            if (reply[1] != functionCode)
            {
                throw new SlaveException(functionCode, reply[2]);
            }
            Array.Resize(ref reply, length);
            return reply;
        }

        private void ReadExactly(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read = port.Read(buffer, offset, count);
                offset += read;
                count -= read;
            }
        }

        private static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
