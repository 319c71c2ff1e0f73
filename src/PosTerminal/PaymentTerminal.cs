/*
 * Sends a payment request to a card terminal over TCP or a serial port and reports the outcome to
 * subscribed handlers as text. Transmit picks the link from the link type. BuildRequest turns the
 * configured fields into an ASCII request, and ParseResponse reads a reply made of a fixed header
 * followed by length-prefixed fields. RaiseResponse then passes the reply's ResponseText to the
 * handler chain. Message type 1 is a single request and reply; message type 2 first sends a kind-2
 * request and, only when that reply is valid and its code is not 99, follows with a kind-1
 * request. On the serial link, replies arrive through DataReceived into receivedData, which the
 * poll timer also reads and clears.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace PosTerminal;

/// <summary>
/// Holds the link settings, the request fields and the accumulated reply for one terminal; callers
/// set these, subscribe a handler, then call Transmit.
/// </summary>
internal class PaymentTerminal
{
	public delegate void ResponseHandler(string response);

	public enum LinkType
	{
		Network,
		Serial
	}

	private SerialPort serialPort;

	private Socket socket;

	/// <summary>
	/// Serial replies accumulate here across reads until they parse. It is reset before each serial
	/// transmit and again when the poll timer sees a complete reply.
	/// </summary>
	private string receivedData;

	/// <summary>
	/// Multicast chain invoked by RaiseResponse, changed only through the compare-and-swap loops
	/// below.
	/// </summary>
	private ResponseHandler responseHandler;

	private string amount;

	private string portName;

	private string host;

	private int port;

	private string terminalId = "";

	private string stan = "";

	private string rnn = "";

	private int responseType;

	private string pan = "";

	private string time = "";

	private string message = "";

	private int version = 1;

	private LinkType linkType;

	private string request;

	/// <summary>
	/// A Windows Forms timer, so Tick runs on the UI thread once a second while started; only
	/// serial type-2 transmits start it.
	/// </summary>
	private Timer pollTimer = new Timer
	{
		Interval = 1000
	};

	/// <summary>
	/// 1 selects a single exchange and 2 the two-step exchange. Any other value gets the full
	/// request format on serial, but nothing is sent on the network link.
	/// </summary>
	private int messageType = 1;

	public string Amount
	{
		get
		{
			return amount;
		}
		set
		{
			amount = value;
		}
	}

	public string Request
	{
		get
		{
			return request;
		}
		private set
		{
			request = value;
		}
	}

	public void AddResponseHandler(ResponseHandler handler)
	{
		// Subscribes without a lock: if another thread replaced the chain between the read and
		// CompareExchange, seen differs from before and the combine is retried on the newer chain.
		ResponseHandler seen = responseHandler;
		ResponseHandler before;
		do
		{
			before = seen;
			ResponseHandler updated = (ResponseHandler)Delegate.Combine(before, handler);
			seen = System.Threading.Interlocked.CompareExchange(ref responseHandler, updated, before);
		}
		while (!ReferenceEquals(seen, before));
	}

	/// <summary>
	/// Uses the same retry loop as AddResponseHandler; removing a handler that is not in the chain
	/// leaves the chain unchanged.
	/// </summary>
	public void RemoveResponseHandler(ResponseHandler handler)
	{
		ResponseHandler seen = responseHandler;
		ResponseHandler before;
		do
		{
			before = seen;
			ResponseHandler updated = (ResponseHandler)Delegate.Remove(before, handler);
			seen = System.Threading.Interlocked.CompareExchange(ref responseHandler, updated, before);
		}
		while (!ReferenceEquals(seen, before));
	}

	public string GetPortName()
	{
		return portName;
	}

	public void SetPortName(string value)
	{
		portName = value;
	}

	public string GetHost()
	{
		return host;
	}

	public void SetHost(string value)
	{
		host = value;
	}

	public int GetPort()
	{
		return port;
	}

	public void SetPort(int value)
	{
		port = value;
	}

	public int GetMessageType()
	{
		return messageType;
	}

	public void SetMessageType(int value)
	{
		messageType = value;
	}

	public string GetTerminalId()
	{
		return terminalId;
	}

	public void SetTerminalId(string value)
	{
		terminalId = value;
	}

	public string GetStan()
	{
		return stan;
	}

	public void SetStan(string value)
	{
		stan = value;
	}

	public string GetRnn()
	{
		return rnn;
	}

	public void SetRnn(string value)
	{
		rnn = value;
	}

	public int GetResponseType()
	{
		return responseType;
	}

	public void SetResponseType(int value)
	{
		responseType = value;
	}

	public string GetPan()
	{
		return pan;
	}

	public void SetPan(string value)
	{
		pan = value;
	}

	public string GetTime()
	{
		return time;
	}

	public void SetTime(string value)
	{
		time = value;
	}

	public string GetMessage()
	{
		return message;
	}

	public void SetMessage(string value)
	{
		message = value;
	}

	public int GetVersion()
	{
		return version;
	}

	public void SetVersion(int value)
	{
		version = value;
	}

	public LinkType GetLinkType()
	{
		return linkType;
	}

	public void SetLinkType(LinkType value)
	{
		linkType = value;
	}

	public PaymentTerminal()
	{
		pollTimer.Tick += PollTimer_Tick;
	}

	/// <summary>
	/// The default link type is Network, so the serial path runs only after SetLinkType(Serial).
	/// </summary>
	public void Transmit()
	{
		if (GetLinkType() == LinkType.Network)
		{
			TransmitNetwork();
		}
		else
		{
			TransmitSerial();
		}
	}

	private void TransmitSerial()
	{
		try
		{
			if (serialPort == null)
			{
				// Opens at 115200 baud, 8 data bits, no parity, one stop bit, with RTS and DTR
				// off. The port and its handler are created once and reused by later transmits.
				serialPort = new SerialPort(GetPortName(), 115200, Parity.None, 8, StopBits.One);
				serialPort.DataReceived += SerialPort_DataReceived;
				serialPort.RtsEnable = false;
				serialPort.DtrEnable = false;
				serialPort.ReadTimeout = 12000;
			}
			else
			{
				try
				{
					// Closing first lets a later transmit reopen a port that a type-2 exchange or
					// an unfinished reply left open.
					serialPort.Close();
				}
				catch
				{
				}
			}
			serialPort.Open();
			// Clearing both buffers and receivedData stops bytes from an earlier exchange being
			// parsed as this reply.
			serialPort.DiscardInBuffer();
			serialPort.DiscardOutBuffer();
			receivedData = "";
			string s = BuildRequest(GetMessageType());
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
			serialPort.Write(bytes, 0, bytes.Length);
			// For type 2, PollTimer_Tick picks up the reply to this first request and then sends
			// the kind-1 follow-up.
			if (GetMessageType() == 2)
			{
				pollTimer.Start();
			}
		}
		catch (Exception)
		{
			// Any failure while opening or writing reports a fixed string-table message to the
			// handlers instead of throwing.
			RaiseResponse(StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133837606));
			serialPort?.Close();
		}
	}

	/// <summary>
	/// SerialPort raises this event on a worker thread, not on the UI thread.
	/// </summary>
	private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
	{
		string text = serialPort.ReadExisting();
		// Each chunk is appended and the whole buffer is reparsed, so a partly received reply
		// parses as invalid until the rest arrives.
		if (text != string.Empty)
		{
			receivedData += text;
			NovinPosResponse novinPosResponse = ParseResponse(receivedData);
			if (novinPosResponse.Valid)
			{
				RaiseResponse(novinPosResponse.ResponseText);
				// Type 2 keeps the port open because the poll timer writes the follow-up request
				// on it.
				if (GetMessageType() != 2)
				{
					serialPort.Close();
				}
			}
		}
	}

	private void TransmitNetwork()
	{
		try
		{
			// Drops any socket left from the previous call before creating a new one; errors here,
			// including on the first call when there is no socket yet, are ignored.
			if (socket.Connected)
			{
				socket.Disconnect(reuseSocket: true);
				socket.Close();
			}
		}
		catch
		{
		}
		socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		// IPAddress.Parse does no name lookup, so the host setting must hold a literal IPv4
		// address.
		IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(GetHost()), GetPort());
		try
		{
			if (socket.Connected)
			{
				socket.Disconnect(reuseSocket: false);
			}
			socket.Connect(remoteEP);
		}
		catch (Exception)
		{
			// A failed connection reports a string-table message and sends nothing.
			RaiseResponse(StringTable2.StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645418885));
			return;
		}
		if (GetMessageType() == 1)
		{
			socket.Blocking = true;
			socket.SendTimeout = 1000;
			socket.ReceiveTimeout = 20000;
			string s = BuildRequest(1);
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
			byte[] buffer = new byte[1024];
			try
			{
				socket.Send(bytes);
				// Only what one Receive returns, at most 1024 bytes, is decoded and parsed. The
				// result is raised without checking Valid, so an unparsable reply yields the
				// default-case text.
				int charCount = socket.Receive(buffer);
				char[] chars = new char[charCount];
				System.Text.Encoding.UTF8.GetDecoder().GetChars(buffer, 0, charCount, chars, 0);
				receivedData = new string(chars);
				NovinPosResponse novinPosResponse = ParseResponse(receivedData);
				RaiseResponse(novinPosResponse.ResponseText);
			}
			catch (SocketException ex)
			{
				MessageBox.Show(ex.Message);
				socket.Close();
				return;
			}
		}
		else if (GetMessageType() == 2)
		{
			socket.Blocking = true;
			socket.SendTimeout = 5000;
			socket.ReceiveTimeout = 20000;
			string firstRequest = BuildRequest(2);
			byte[] requestBytes = System.Text.Encoding.ASCII.GetBytes(firstRequest);
			try
			{
				socket.Send(requestBytes);
				// The kind-1 follow-up is built up front but sent only if the first reply passes
				// the check below.
				string secondRequest = BuildRequest(1);
				requestBytes = System.Text.Encoding.ASCII.GetBytes(secondRequest);
				byte[] buffer = new byte[1024];
				int count = socket.Receive(buffer);
				char[] chars = new char[count];
				System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
				decoder.GetChars(buffer, 0, count, chars, 0);
				string response = new string(chars);
				NovinPosResponse novinPosResponse2 = ParseResponse(response);
				// A first reply that fails to parse, or that carries code 99, is shown raw in a
				// message box and ends the exchange without the follow-up.
				if (!novinPosResponse2.Valid || novinPosResponse2.ResponseCode == 99)
				{
					MessageBox.Show(response);
					if (socket.Connected)
					{
						socket.Disconnect(reuseSocket: false);
						socket.Close();
					}
					return;
				}
				socket.Send(requestBytes);
				count = socket.Receive(buffer);
				chars = new char[count];
				decoder.GetChars(buffer, 0, count, chars, 0);
				receivedData = new string(chars);
				novinPosResponse2 = ParseResponse(receivedData);
				RaiseResponse(novinPosResponse2.ResponseText);
			}
			catch (SocketException ex)
			{
				MessageBox.Show(ex.Message);
				socket.Close();
				return;
			}
		}
		if (socket.Connected)
		{
			socket.Disconnect(reuseSocket: false);
			socket.Close();
		}
	}

	/// <summary>
	/// Kind 2 gives a short request carrying only the message and the version, with a different
	/// leading entry for each link type. Any other kind gives the full request, where each
	/// variable-length field is preceded by its length formatted with a string-table format. Amount
	/// is read through its Length, so it must be set before Transmit.
	/// </summary>
	private string BuildRequest(int kind)
	{
		if (kind == 2)
		{
			if (GetLinkType() == LinkType.Network)
			{
				return StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982494310) + GetMessage().Length.ToString(StringTable2.StringTable.Lookup2(1984809768 ^ 1984807706)) + GetMessage() + StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801387784) + GetVersion().ToString();
			}
			return StringTable2.StringTable.Lookup2(unchecked(-(634888021)) ^ -634401735) + GetMessage().Length.ToString(StringTable2.StringTable.Lookup2(-1116577348 ^ -1116575346)) + GetMessage() + StringTable2.StringTable.Lookup2(1334450061 ^ 1334527321) + GetVersion().ToString();
		}
		return StringTable2.StringTable.Lookup2(-442908773 ^ -442625179) + GetMessageType().ToString(StringTable2.StringTable.Lookup2(-1334629016 ^ -1334629708)) + GetTerminalId().Length.ToString(StringTable2.StringTable.Lookup2(1249911370 ^ 1249913464)) + GetTerminalId() + Amount.Length.ToString(StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909423895)) + Amount + GetStan().Length.ToString(StringTable2.StringTable.Lookup2(-607325066 ^ -607430302)) + GetStan() + GetRnn().Length.ToString(StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801430510)) + GetRnn() + StringTable2.StringTable.Lookup2(351298583 << 5 ^ -1643261876) + GetResponseType().ToString(StringTable2.StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086737295)) + GetPan().Length.ToString(StringTable2.StringTable.Lookup2(991211718 >> 6 ^ 15489777)) + GetPan() + GetTime().Length.ToString(StringTable2.StringTable.Lookup2(~-634742482 ^ 634744547)) + GetTime() + GetMessage().Length.ToString(StringTable2.StringTable.Lookup2(~595789524 ^ -595791591)) + GetMessage() + StringTable2.StringTable.Lookup2(-812114351 << 6 ^ -435763564) + GetVersion().ToString(StringTable2.StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415519458));
	}

	/// <summary>
	/// Reads a 7-character header, then eight fields that each consist of a two-digit decimal
	/// length followed by that many characters: terminal id, stan, rnn, batch number, response
	/// type, response code, pan and time. For example, "05ABCDE" after the header gives TerminalId
	/// "ABCDE" and moves position from 7 to 14. A wrong header, a non-numeric length, or input that
	/// ends early (null included) sets Valid to false; characters after the time field are ignored.
	/// </summary>
	private NovinPosResponse ParseResponse(string response)
	{
		NovinPosResponse result = default(NovinPosResponse);
		try
		{
			if (response.Substring(0, 7) != StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59548839))
			{
				result.Valid = false;
				return result;
			}
			int position = 0;
			position += 7;
			int length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			result.TerminalId = response.Substring(position, length);
			position += length;
			length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			result.Stan = response.Substring(position, length);
			position += length;
			length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			result.Rnn = response.Substring(position, length);
			position += length;
			length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			result.BatchNumber = response.Substring(position, length);
			position += length;
			length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			// An empty response type or code is left at 0 instead of being parsed.
			if (length > 0)
			{
				result.ResponseType = int.Parse(response.Substring(position, length));
			}
			position += length;
			length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			if (length > 0)
			{
				result.ResponseCode = int.Parse(response.Substring(position, length));
			}
			position += length;
			length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			result.Pan = response.Substring(position, length);
			position += length;
			length = ushort.Parse(response.Substring(position, 2));
			position += 2;
			result.Time = response.Substring(position, length);
			position += length;
			result.Valid = true;
			return result;
		}
		catch
		{
			result.Valid = false;
			return result;
		}
	}

	/// <summary>
	/// Handlers run on the calling thread, which for serial replies is the DataReceived worker
	/// thread.
	/// </summary>
	private void RaiseResponse(string text)
	{
		if (responseHandler != null)
		{
			responseHandler(text);
		}
	}

	/// <summary>
	/// Once the accumulated reply parses, the timer stops and the buffer is cleared. Code 99 ends
	/// the exchange; any other code writes the kind-1 request, and SerialPort_DataReceived collects
	/// its reply. SerialPort_DataReceived has already raised the first reply as well.
	/// </summary>
	private void PollTimer_Tick(object sender, EventArgs e)
	{
		NovinPosResponse novinPosResponse = ParseResponse(receivedData);
		if (novinPosResponse.Valid)
		{
			pollTimer.Stop();
			receivedData = "";
			if (novinPosResponse.ResponseCode == 99)
			{
				pollTimer.Stop();
			}
			else
			{
				string s = BuildRequest(1);
				byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
				serialPort.Write(bytes, 0, bytes.Length);
			}
		}
	}
}
