/*
 * Models a transfer message: a 16-bit code plus a byte payload with a content-type tag and a
 * stored byte length, built directly or through the factory. The one code field is read back as an
 * HTTP status, a raw number or a CommandCodes value, depending on which getter is called. Every
 * setContent overload funnels into the two-argument form, which sets the type and payload together
 * and records the payload length, or 0 for null. String content is always encoded as UTF-8,
 * whatever the content type. The stored length can later be overwritten apart from the payload.
 */
using System.Net;
using System.Text;

using OblaVo.Cores;


namespace OblaVo.Nets.OblaVoTransfer;

public class OblaVoJsonMsg {
	public uint slen; //str len
	public uint blen; //bytes len
	public byte[] jsonutf8; //json (utf-8)
	public byte[] data;
}

public class OblaVoTransferMsg {
	public ushort id;
	/// <summary>
	/// Holds either a command or an HTTP status; nothing records which one was set.
	/// </summary>
	protected ushort code; //8000 + (reqMethod : post 2 , get 3, etc )
	/// <summary>
	/// Payload length as last set by setContent or _innerFunc_setContentLength; the two can
	/// disagree after the latter.
	/// </summary>
	uint _contentBytes;
	byte[] _content;
	EncordingType contentType = EncordingType.utf8Str;

	//--------------------------------------------------------------------------
	public OblaVoTransferMsg(EncordingType contentType = EncordingType.utf8Str) {
		this.contentType = contentType;
	}

	/// <summary>
	/// String messages are UTF-8 encoded and tagged utf8Str, and the code stays 0.
	/// </summary>
	public OblaVoTransferMsg(string msg) {
		setContent(EncordingType.utf8Str, Encoding.UTF8.GetBytes(msg));
	}

	public OblaVoTransferMsg(CommandCodes cmd) {
		this.code = (ushort)cmd;
	}

	public OblaVoTransferMsg(HttpStatusCode code) {
		this.code = (ushort)code;
	}

	public void setContentType(EncordingType cType) {
		contentType = cType;
	}

	public bool isEmptyContent() {
		if (_content == null || _content.Length == 0)
			return true;
		return false;
	}

	public void setCode(ushort code) {
		this.code = code;
	}

	public void setStatusCode(HttpStatusCode code) {
		this.code = (ushort)code;
	}

	public HttpStatusCode getStatusCode() {
		return (HttpStatusCode)code;
	}

	public ushort getCode() {
		return code;
	}

	public CommandCodes getCommand() {
		return (CommandCodes)code;
	}

	public byte[] getContent() {
		return _content;
	}

	public void setContent(byte[] bytesContent) {
		// Keeps the current content type and replaces only the payload.
		setContent(contentType, bytesContent);
	}
	public void setContent(string stringContent) {
		setContent(contentType, Encoding.UTF8.GetBytes(stringContent));
	}
	public EncordingType getContentType() {
		return contentType;
	}

	public void setContent(EncordingType ecdType, byte[] content) {
		contentType = ecdType;
		_content = content;
		if (content != null) {
			this._contentBytes = (uint)_content.Length;
		} else {
			this._contentBytes = 0;
		}
	}

	public int getContentByteLength() {
		return (int)_contentBytes;
	}

	public void _innerFunc_setContentLength(uint len) {
		// Overwrites the recorded length without touching _content, so getContentByteLength can
		// then differ from getContent().Length.
		_contentBytes = len;
	}
}

public class OblaVoTransferMsgFactory {
	public static OblaVoTransferMsg createFromMsg(string msg) {
		return new OblaVoTransferMsg(msg);
	}

	public static OblaVoTransferMsg createFromMsg(HttpStatusCode statusCode, string msg) {
		var res = new OblaVoTransferMsg(msg);
		res.setStatusCode(statusCode);
		return res;
	}

	public static OblaVoTransferMsg createFromJson(string jString) {
		// Sets the type to utf8Json first, so setContent(string) keeps that tag.
		var msg = new OblaVoTransferMsg(EncordingType.utf8Json);
		msg.setContent(jString);

		return msg;
	}

	public static OblaVoTransferMsg createFromLEndian(HttpStatusCode code, byte[] LEBuff) {
		var retVal = new OblaVoTransferMsg(code);
		retVal.setContent(EncordingType.lEndian, LEBuff);
		return retVal;
	}
}
