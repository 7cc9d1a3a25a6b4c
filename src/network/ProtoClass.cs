/*
 * Defines protobuf-net message contracts for four messages: a progress response with ID, process,
 * status and award integers, a request with no fields, a response with a result code, an optional
 * byte error and a repeated reward list, and another request with no fields. Each property carries
 * a field number and a wire format, and protobuf-net maps them to and from the protobuf wire
 * encoding. Every class implements IExtensible through a private extension object. protobuf-net
 * uses that object to keep fields that have no matching property.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
/// <summary>
/// Fields 1 and 2 are required and fields 3 and 4 are optional. TwosComplement encodes each int as
/// a plain varint, so a negative value takes ten bytes on the wire.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_task_seven_info_response")]
public class sc_task_seven_info_response : IExtensible
{
		
    private int _task_id;
	/// <summary>
	/// Required means protobuf-net writes task_id even when it is zero.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public  int task_id {
        get {
            return _task_id;
        }
        set {
            _task_id = value;
        }
    }
    private int _process;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public  int process {
        get {
            return _process;
        }
        set {
            _process = value;
        }
    }
    private int _status;
	/// <summary>
	/// DefaultValue of 0 lets protobuf-net skip status when it is zero. A missing field therefore
	/// reads back as 0.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public  int status {
        get {
            return _status;
        }
        set {
            _status = value;
        }
    }
    private int _award;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public  int award {
        get {
            return _award;
        }
        set {
            _award = value;
        }
    }
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true. It holds
    /// unknown fields read from the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/// <summary>
/// Has no fields, so it serializes to an empty message body of zero bytes.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_task_seven_award_request")]
public class cs_task_seven_award_request : IExtensible
{
			private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sc_task_seven_award_response")]
public class sc_task_seven_award_response : IExtensible
{
	/// <summary>
	/// Readonly behind a getter-only property, so protobuf-net appends decoded rewards into this
	/// existing list, and callers can add items but cannot replace the list.
	/// </summary>
	private readonly List<pb_reward_info> _rewards = new List<pb_reward_info>();
    private uint _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result
    {
        get { return _result; }
        set { _result = value; }
    }

    /// <summary>
    /// The DefaultValue of null means an err left null is not written. On decode it stays null when
    /// absent.
    /// </summary>
    private byte[] _err;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public byte[] err
    {
        get { return _err; }
        set { _err = value; }
    }

    /// <summary>
    /// No IsRequired, so an empty list writes nothing. Each element is an embedded message under
    /// field number 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<pb_reward_info> rewards
    {
        get { return _rewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Like the award request, it serializes to zero bytes.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"cs_share_with_friends_req")]
public class cs_share_with_friends_req : IExtensible
{
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
