/*
 * Declares protobuf-net contract classes, one per message, that map C# properties to protobuf wire
 * tags. Each class follows the same pattern: private backing fields, properties tagged with
 * ProtoMember numbers, and an explicit IExtensible implementation that keeps fields with unknown
 * tags in a lazily created extension object, so they survive a read-then-write round trip. Some
 * messages nest other contracts from this namespace: sc_airlaba_use_item_reply embeds a
 * cs_airlaba_use_item_req, and sc_xxl_spin_reply holds pb_xxl_res_info items, which in turn hold
 * pb_xxl_pic_info and pb_xxl_reward lists. The classes hold no logic and share no state. Callers
 * fill properties and pass the object to the protobuf-net serializer, or read properties after
 * deserializing.
 */
namespace network
  {
    /// <summary>
    /// Only the tag numbers and wire types below reach the encoded bytes. The contract Name matters
    /// for schema export and naming, so renaming the class or this string leaves the payload
    /// unchanged, while renumbering a tag breaks compatibility with any peer still using the old
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"cs_airlaba_fire_bet_req")]
    [global::System.Serializable]
    public class cs_airlaba_fire_bet_req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// All five counters start at 0. Because every member here is IsRequired, that default is
      /// still written rather than omitted, so the peer always receives all five tags.
      /// </summary>
      private uint _bullet_cost;
      private uint _bullet_num;
      private uint _hit_objtype;
      private uint _hit_objid;
      private uint _bullet_item_id;
      private global::ProtoBuf.IExtension extensionObject;
      
      /// <summary>
      /// IsRequired forces the key and value onto the wire even at the default, so bullet_cost = 0
      /// still costs two bytes: key 0x08 (field 1 &lt;&lt; 3 | varint wire type 0) and value 0x00.
      /// TwosComplement on a uint is a plain varint, so 300 encodes as 0xAC 0x02 and 127 fits in
      /// one byte.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bullet_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint bullet_cost
      {
        get { return _bullet_cost; }
        set { _bullet_cost = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bullet_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint bullet_num
      {
        get { return _bullet_num; }
        set { _bullet_num = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hit_objtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint hit_objtype
      {
        get { return _hit_objtype; }
        set { _hit_objtype = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hit_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint hit_objid
      {
        get { return _hit_objid; }
        set { _hit_objid = value; }
      }
      
      /// <summary>
      /// The key for tag 5 is 5 &lt;&lt; 3 | 0 = 40 (0x28). Tags 1 to 15 all fit in a one-byte key,
      /// so adding a member here with a tag up to 15 keeps keys at one byte.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bullet_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint bullet_item_id
      {
        get { return _bullet_item_id; }
        set { _bullet_item_id = value; }
      }

      /// <summary>
      /// protobuf-net calls this while reading, to store fields whose tags this class does not
      /// declare, and again while writing, to re-emit them after the known members.
      /// Extensible.GetExtensionObject creates the buffer in extensionObject only when
      /// createIfMissing is true, so the field stays null for payloads that contained only declared
      /// tags.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_airlaba_fire_bet_reply")]
    [global::System.Serializable]
    public class sc_airlaba_fire_bet_reply : global::ProtoBuf.IExtensible
    {
      private uint _result;
      /// <summary>
      /// The text is kept as raw bytes and not decoded here. Any caller that shows it must pick the
      /// text encoding itself, whereas string members are read as UTF-8 by protobuf-net. On the
      /// wire this is a length-delimited field with key 0x12 (2 &lt;&lt; 3 | 2).
      /// </summary>
      private byte[] _desc;
      /// <summary>
      /// A bool is sent as a one-byte varint, 0 or 1. With IsRequired, false is still written as
      /// 0x18 0x00 instead of being dropped.
      /// </summary>
      private bool _target_down;
      private uint _earn_gold;
      /// <summary>
      /// Here hit_objid carries tag 5, while in cs_airlaba_fire_bet_req it carries tag 4. Tag
      /// numbers are scoped to each message, so the two need not match, but neither may be changed
      /// without changing the peer.
      /// </summary>
      private uint _hit_objid;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint result
      {
        get { return _result; }
        set { _result = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] desc
      {
        get { return _desc; }
        set { _desc = value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_down", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool target_down
      {
        get { return _target_down; }
        set { _target_down = value; }
      }

      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"earn_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint earn_gold
      {
        get { return _earn_gold; }
        set { _earn_gold = value; }
      }
      
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"hit_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint hit_objid
      {
        get { return _hit_objid; }
        set { _hit_objid = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// A contract with no members encodes to zero bytes unless extension data was captured. It is
    /// therefore byte-for-byte identical to sc_airlaba_switch_phase_reply, cs_xxl_room_req,
    /// cs_login_out and sc_login_repeat, and which of these a payload is must be known from outside
    /// the payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"cs_airlaba_switch_phase_req")]
    [global::System.Serializable]
    public class cs_airlaba_switch_phase_req : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Also has no declared members, so an instance encodes to an empty payload unless it carries
    /// captured unknown fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"sc_airlaba_switch_phase_reply")]
    [global::System.Serializable]
    public class sc_airlaba_switch_phase_reply : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_airlaba_pool_num_update")]
    [global::System.Serializable]
    public class sc_airlaba_pool_num_update : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Both pool values travel as UTF-8, length-delimited strings rather than numbers. Code that
      /// needs them as quantities has to parse the text, and nothing here checks its format.
      /// </summary>
      private string _pool_num;
      private string _rank_pool_num;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pool_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string pool_num
      {
        get { return _pool_num; }
        set { _pool_num = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rank_pool_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string rank_pool_num
      {
        get { return _rank_pool_num; }
        set { _rank_pool_num = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_airlaba_use_item_req")]
    [global::System.Serializable]
    public class cs_airlaba_use_item_req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The three request values are plain varints under tags 1 to 3. The same class is embedded
      /// whole inside sc_airlaba_use_item_reply, so adding a field here changes both messages.
      /// </summary>
      private uint _item_id;
      private uint _item_num;
      private uint _order_id;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint item_id
      {
        get { return _item_id; }
        set { _item_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint item_num
      {
        get { return _item_num; }
        set { _item_num = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint order_id
      {
        get { return _order_id; }
        set { _order_id = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_airlaba_use_item_reply")]
    [global::System.Serializable]
    public class sc_airlaba_use_item_reply : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The nested request is written as a length-delimited sub-message with key 0x0A (tag 1, wire
      /// type 2), followed by its own encoded bytes. Unknown fields inside it are kept in the
      /// nested object's own extension object, not in this reply's.
      /// </summary>
      private cs_airlaba_use_item_req _req;
      private bool _success;
      /// <summary>
      /// left_num is an unsigned varint, so it cannot carry a negative count. A uint value of 200
      /// encodes as the two bytes 0xC8 0x01.
      /// </summary>
      private uint _left_num;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public cs_airlaba_use_item_req req
      {
        get { return _req; }
        set { _req = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool success
      {
        get { return _success; }
        set { _success = value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"left_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint left_num
      {
        get { return _left_num; }
        set { _left_num = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_airlaba_impov_sub_req")]
    [global::System.Serializable]
    public class cs_airlaba_impov_sub_req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The single uint member is always written because it is required. A payload therefore has
      /// at least two bytes, for example 0x08 0x00 when type is 0.
      /// </summary>
      private uint _type;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint type
      {
        get { return _type; }
        set { _type = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_airlaba_impov_sub_reply")]
    [global::System.Serializable]
    public class sc_airlaba_impov_sub_reply : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The three reply values are independent uint varints, and nothing here ties reward_item_id
      /// or reward_item_num to code. Interpreting combinations of them is left to the receiving
      /// code.
      /// </summary>
      private uint _code;
      private uint _reward_item_id;
      private uint _reward_item_num;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint code
      {
        get { return _code; }
        set { _code = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reward_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint reward_item_id
      {
        get { return _reward_item_id; }
        set { _reward_item_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"reward_item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint reward_item_num
      {
        get { return _reward_item_num; }
        set { _reward_item_num = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_room_consume_req")]
    [global::System.Serializable]
    public class cs_room_consume_req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Same layout as cs_airlaba_impov_sub_req: one required uint at tag 1. Bytes encoded from
      /// one decode without error as the other, so the two can only be told apart from context.
      /// </summary>
      private uint _type;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint type
      {
        get { return _type; }
        set { _type = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_room_consume_rsp")]
    [global::System.Serializable]
    public class sc_room_consume_rsp : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// consume is 64-bit, so the varint can grow to 10 bytes. Values below 128 take one byte, and
      /// ulong.MaxValue takes the full ten.
      /// </summary>
      private ulong _consume;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"consume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong consume
      {
        get { return _consume; }
        set { _consume = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_xxl_spin_req")]
    [global::System.Serializable]
    public class cs_xxl_spin_req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The request number is echoed under the same tag 1 and type in sc_xxl_spin_reply.no, so the
      /// two values compare directly without conversion.
      /// </summary>
      private uint _no;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint no
      {
        get { return _no; }
        set { _no = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_xxl_spin_reply")]
    [global::System.Serializable]
    public class sc_xxl_spin_reply : global::ProtoBuf.IExtensible
    {
      private uint _no;
      private ulong _cur_gold;
      /// <summary>
      /// The list is created once, is readonly and has no setter, so it is never null. protobuf-net
      /// decodes by adding to this existing instance, which means deserializing into a reused reply
      /// appends to the old entries instead of replacing them; clear it first if instances are
      /// reused.
      /// </summary>
      private readonly global::System.Collections.Generic.List<pb_xxl_res_info> _res_list = new global::System.Collections.Generic.List<pb_xxl_res_info>();
      private uint _rate;
      private uint _pool_gold;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint no
      {
        get { return _no; }
        set { _no = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cur_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong cur_gold
      {
        get { return _cur_gold; }
        set { _cur_gold = value; }
      }

      /// <summary>
      /// This repeated member has no IsRequired. Each element is written as its own tag-3
      /// sub-message, an empty list writes nothing, and an empty list decodes back as an empty list
      /// rather than null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, Name=@"res_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<pb_xxl_res_info> res_list
      {
        get { return _res_list; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint rate
      {
        get { return _rate; }
        set { _rate = value; }
      }
      
      /// <summary>
      /// pool_gold is 32-bit while cur_gold is 64-bit. Copying cur_gold into it needs an explicit
      /// cast, which silently drops the high bits in an unchecked context.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pool_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint pool_gold
      {
        get { return _pool_gold; }
        set { _pool_gold = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_xxl_room_req")]
    [global::System.Serializable]
    public class cs_xxl_room_req : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_xxl_room_reply")]
    [global::System.Serializable]
    public class sc_xxl_room_reply : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Declaration order does not affect the encoding: protobuf-net writes members in tag order,
      /// and the extension data goes after them.
      /// </summary>
      private readonly global::System.Collections.Generic.List<pb_xxl_room_info> _roomlist = new global::System.Collections.Generic.List<pb_xxl_room_info>();
      
      [global::ProtoBuf.ProtoMember(1, Name=@"roomlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<pb_xxl_room_info> roomlist
      {
        get { return _roomlist; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"pb_xxl_res_info")]
    [global::System.Serializable]
    public class pb_xxl_res_info : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Together with reward_list below, this forms the inner level of a spin reply:
      /// sc_xxl_spin_reply.res_list, then pb_xxl_res_info, then these pic and reward lists.
      /// Decoding also appends into this existing list, so the reuse caveat applies at every level.
      /// </summary>
      private readonly global::System.Collections.Generic.List<pb_xxl_pic_info> _res_list = new global::System.Collections.Generic.List<pb_xxl_pic_info>();
      
      [global::ProtoBuf.ProtoMember(1, Name=@"res_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<pb_xxl_pic_info> res_list
      {
        get { return _res_list; }
      }
      
  /// <summary>
  /// Same pattern as res_list: a readonly, never-null list filled by appending during decoding.
  /// Each pb_xxl_reward is written as its own tag-2 sub-message.
  /// </summary>
  private readonly global::System.Collections.Generic.List<pb_xxl_reward> _reward_list = new global::System.Collections.Generic.List<pb_xxl_reward>();
      [global::ProtoBuf.ProtoMember(2, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<pb_xxl_reward> reward_list
      {
        get { return _reward_list; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"pb_xxl_pic_info")]
    [global::System.Serializable]
    public class pb_xxl_pic_info : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Each picture entry is two required uint varints, so an entry with both values 0 still
      /// encodes to four bytes inside its length-delimited wrapper.
      /// </summary>
      private uint _pos_id;
      private uint _pic_type;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint pos_id
      {
        get { return _pos_id; }
        set { _pos_id = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pic_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint pic_type
      {
        get { return _pic_type; }
        set { _pic_type = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"pb_xxl_reward")]
    [global::System.Serializable]
    public class pb_xxl_reward : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// pic_type also appears in pb_xxl_pic_info with the same uint type, but under tag 2 there
      /// and tag 1 here. Copying the value between the classes needs no conversion, but their
      /// encoded bytes are not interchangeable.
      /// </summary>
      private uint _pic_type;
      private uint _reward;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pic_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint pic_type
      {
        get { return _pic_type; }
        set { _pic_type = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint reward
      {
        get { return _reward; }
        set { _reward = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"pb_xxl_room_info")]
    [global::System.Serializable]
    public class pb_xxl_room_info : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// All three room values are required uint varints, so every room entry in
      /// sc_xxl_room_reply.roomlist carries all three tags even when a value is 0.
      /// </summary>
      private uint _no;
      private uint _room;
      private uint _chips;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint no
      {
        get { return _no; }
        set { _no = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"room", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint room
      {
        get { return _room; }
        set { _room = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint chips
      {
        get { return _chips; }
        set { _chips = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::ProtoBuf.ProtoContract(Name=@"cs_laba_pool_num_req")]
    [global::System.Serializable]
    public class cs_laba_pool_num_req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// This is a signed int with TwosComplement rather than ZigZag, so negative values are
      /// sign-extended to 64 bits: -1 costs ten bytes after the key, and 1 costs one. Switching to
      /// ZigZag changes the bytes, so the peer must switch at the same time.
      /// </summary>
      private int _type;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int type
      {
        get { return _type; }
        set { _type = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_login")]
    [global::System.Serializable]
    public class cs_login : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// All thirteen members are IsRequired, so each is written even when zero or empty. Tags 1 to
      /// 13 all keep one-byte keys; the last, device_type, uses key 13 &lt;&lt; 3 | 2 = 106 (0x6A).
      /// </summary>
      private uint _platform_flag;
      private string _uid;
      /// <summary>
      /// The password member is sent as whatever bytes the caller assigns, length-prefixed under
      /// tag 3. No hashing or encoding happens in this class.
      /// </summary>
      private byte[] _password;
      private string _sz_param;
      private string _version;
      private string _network_type;
      private uint _sys_type;
      /// <summary>
      /// The two channel ids are independent uint varints under tags 8 and 9. Nothing here checks
      /// that sub_chnid belongs to chnid.
      /// </summary>
      private uint _chnid;
      private uint _sub_chnid;
      private string _ios_idfa;
      private string _ios_idfv;
      private string _mac_address;
      private string _device_type;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint platform_flag
      {
        get { return _platform_flag; }
        set { _platform_flag = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string uid
      {
        get { return _uid; }
        set { _uid = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] password
      {
        get { return _password; }
        set { _password = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sz_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sz_param
      {
        get { return _sz_param; }
        set { _sz_param = value; }
      }
      
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string version
      {
        get { return _version; }
        set { _version = value; }
      }
      
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"network_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string network_type
      {
        get { return _network_type; }
        set { _network_type = value; }
      }
      
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"sys_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint sys_type
      {
        get { return _sys_type; }
        set { _sys_type = value; }
      }
      
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"chnid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint chnid
      {
        get { return _chnid; }
        set { _chnid = value; }
      }
      
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"sub_chnid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint sub_chnid
      {
        get { return _sub_chnid; }
        set { _sub_chnid = value; }
      }
      
      [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ios_idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string ios_idfa
      {
        get { return _ios_idfa; }
        set { _ios_idfa = value; }
      }
      
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"ios_idfv", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string ios_idfv
      {
        get { return _ios_idfv; }
        set { _ios_idfv = value; }
      }
      
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"mac_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string mac_address
      {
        get { return _mac_address; }
        set { _mac_address = value; }
      }

      [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"device_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string device_type
      {
        get { return _device_type; }
        set { _device_type = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_login_reply")]
    [global::System.Serializable]
    public class sc_login_reply : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The reply mixes text kinds. reason is raw bytes the caller must decode, reconnect_key is a
      /// UTF-8 string, and proto_key is opaque bytes passed through unchanged.
      /// </summary>
      private uint _result;
      private byte[] _reason;
      private string _reconnect_key;
      private byte[] _proto_key;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint result
      {
        get { return _result; }
        set { _result = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] reason
      {
        get { return _reason; }
        set { _reason = value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"reconnect_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string reconnect_key
      {
        get { return _reconnect_key; }
        set { _reconnect_key = value; }
      }

      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"proto_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] proto_key
      {
        get { return _proto_key; }
        set { _proto_key = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_login_out")]
    [global::System.Serializable]
    public class cs_login_out : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"cs_login_reconnection")]
    [global::System.Serializable]
    public class cs_login_reconnection : global::ProtoBuf.IExtensible
    {
      private uint _platform_flag;
      /// <summary>
      /// The user name is tag 2 here, while in cs_login the uid sits at tag 2 as well but under a
      /// different name. Only the tag numbers and wire types matter on the wire, so the names may
      /// differ freely.
      /// </summary>
      private string _user;
      /// <summary>
      /// Same string type as sc_login_reply.reconnect_key, so that value can be assigned here
      /// directly without conversion.
      /// </summary>
      private string _reconnect_key;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint platform_flag
      {
        get { return _platform_flag; }
        set { _platform_flag = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user
      {
        get { return _user; }
        set { _user = value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"reconnect_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string reconnect_key
      {
        get { return _reconnect_key; }
        set { _reconnect_key = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"sc_login_reconnection_reply")]
    [global::System.Serializable]
    public class sc_login_reconnection_reply : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Mirrors sc_login_reply without reconnect_key, so proto_key moves from tag 4 there to tag 3
      /// here. Decoding one message's bytes as the other would put the key into the wrong member or
      /// leave it in the extension data.
      /// </summary>
      private uint _result;
      private byte[] _reason;
      private byte[] _proto_key;
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint result
      {
        get { return _result; }
        set { _result = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] reason
      {
        get { return _reason; }
        set { _reason = value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"proto_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] proto_key
      {
        get { return _proto_key; }
        set { _proto_key = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries no fields, so an instance encodes to zero bytes unless unknown fields were captured.
    /// Only its message type, known from outside the payload, carries meaning.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"sc_login_repeat")]
    [global::System.Serializable]
    public class sc_login_repeat : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
}
