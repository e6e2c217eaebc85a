/*
 * Defines the protobuf-net message contracts for one Param container: a root object holding
 * thirty-four repeated lists, each filled with one of the nested record types declared inside it.
 * Each property's ProtoMember number is its field identity in the encoded bytes, so stored or
 * transmitted data depends on those numbers, not on property names or declaration order. On
 * decode, protobuf-net creates each record, assigns its scalar properties through the setters and
 * appends elements to the get-only lists; anything missing from the input keeps its field
 * initializer value. Several record types are reused in more than one place, such as ItemCount,
 * IdNum, Task and Fuben.Boss. Every type keeps the fields it does not recognise in its own
 * extension object, so they survive a read followed by a rewrite.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using DataFormat = ProtoBuf.DataFormat;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protobufdata
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Param")]
    public partial class Param : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing list for field 1. It is created with the Param instance and never replaced,
        /// because the field is readonly and the property has no setter, so every reader of
        /// badwords_selravik shares this one list object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _badwords_selravik = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// The number passed to ProtoMember is the field's identity on the wire. Renumbering a
        /// member makes existing data decode into a different member or into the extension object,
        /// so a new member needs a number not used before. For field 1 with the length-delimited
        /// wire type, the key byte is (1 &lt;&lt; 3) | 2 = 0x0A, and it is written before each
        /// string in the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"badwords_selravik", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> badwords_selravik
        {
            // Returns the live list, so callers add or clear entries in place. protobuf-net also
            // fills this instance by calling Add, so decoding into a Param that already holds
            // entries appends the new ones rather than replacing the old.
            get { return _badwords_selravik; }
        }
  
        /// <summary>
        /// Holds the Camp records from field 2. Embedded messages cannot use packed encoding, so
        /// each element is written with its own key, length prefix and Camp body; an empty list
        /// contributes no bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Camp> _camp = new global::System.Collections.Generic.List<global::protobufdata.Param.Camp>();
        /// <summary>
        /// The key for each camp element is (2 &lt;&lt; 3) | 2 = 0x12. A Camp with id 3 and name
        /// "ab" encodes as 12 06 08 03 12 02 61 62: the outer key, a length of 6, then the inner id
        /// and name fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Camp> camp
        {
            // Like every list getter in Param, this exposes the same instance on each call;
            // clearing it here clears it for all holders of the Param.
            get { return _camp; }
        }
  
        /// <summary>
        /// City records from field 3. Each City carries its own packed coordinate lists, so a
        /// single element here can be much longer than a Camp.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.City> _city = new global::System.Collections.Generic.List<global::protobufdata.Param.City>();
        [global::ProtoBuf.ProtoMember(3, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.City> city
        {
            get { return _city; }
        }
  
        /// <summary>
        /// Scene records from field 4; each carries a campid integer that the contract stores as a
        /// plain number, with no link to the camp list checked here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Scene> _scene = new global::System.Collections.Generic.List<global::protobufdata.Param.Scene>();
        [global::ProtoBuf.ProtoMember(4, Name=@"scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Scene> scene
        {
            get { return _scene; }
        }
  
        /// <summary>
        /// Road records from field 5; each Road holds startid and endid as plain integers, and
        /// nothing in this type ties them to entries in another list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Road> _road = new global::System.Collections.Generic.List<global::protobufdata.Param.Road>();
        [global::ProtoBuf.ProtoMember(5, Name=@"road", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Road> road
        {
            get { return _road; }
        }
  
        /// <summary>
        /// Ship records from field 6. Ship is the one top-level record type here that nests a
        /// further list of its own message type (EquipNum), so decoding one element allocates
        /// several objects.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Ship> _ship = new global::System.Collections.Generic.List<global::protobufdata.Param.Ship>();
        [global::ProtoBuf.ProtoMember(6, Name=@"ship", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Ship> ship
        {
            get { return _ship; }
        }
  
        /// <summary>
        /// Level records from field 7. The contract places no ordering rule on this list, so
        /// entries come back in the order they were written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Level> _level = new global::System.Collections.Generic.List<global::protobufdata.Param.Level>();
        [global::ProtoBuf.ProtoMember(7, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Level> level
        {
            get { return _level; }
        }
  
        /// <summary>
        /// Goods records from field 8; like every repeated field, the list keeps duplicates and
        /// wire order, with no de-duplication by id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Goods> _goods = new global::System.Collections.Generic.List<global::protobufdata.Param.Goods>();
        [global::ProtoBuf.ProtoMember(8, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Goods> goods
        {
            get { return _goods; }
        }
  
        /// <summary>
        /// Gcity records from field 9; each holds one city number and five goods numbers as
        /// separate scalar fields.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Gcity> _gcity = new global::System.Collections.Generic.List<global::protobufdata.Param.Gcity>();
        [global::ProtoBuf.ProtoMember(9, Name=@"gcity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Gcity> gcity
        {
            get { return _gcity; }
        }
  
        /// <summary>
        /// Variable records from field 10. Each pairs a string name with a 32-bit float, the only
        /// record type here whose payload is a single name and float pair.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Variable> _variable = new global::System.Collections.Generic.List<global::protobufdata.Param.Variable>();
        [global::ProtoBuf.ProtoMember(10, Name=@"variable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Variable> variable
        {
            get { return _variable; }
        }
  
        /// <summary>
        /// Vip records from field 11; a Vip element itself contains a string list and an ItemCount
        /// list, so it is a nested message with repeated children.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Vip> _vip = new global::System.Collections.Generic.List<global::protobufdata.Param.Vip>();
        [global::ProtoBuf.ProtoMember(11, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Vip> vip
        {
            get { return _vip; }
        }
  
        /// <summary>
        /// Item records from field 12. Item has the most members of any type here (thirty-seven
        /// tags), so these elements dominate the size of a typical encoded Param.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Item> _item = new global::System.Collections.Generic.List<global::protobufdata.Param.Item>();
        [global::ProtoBuf.ProtoMember(12, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Item> item
        {
            get { return _item; }
        }
  
        /// <summary>
        /// Kungfu records from field 13; that type's tag numbers are not contiguous, which matters
        /// when extending it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Kungfu> _kungfu = new global::System.Collections.Generic.List<global::protobufdata.Param.Kungfu>();
        [global::ProtoBuf.ProtoMember(13, Name=@"kungfu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Kungfu> kungfu
        {
            get { return _kungfu; }
        }
  
        /// <summary>
        /// Compose records from field 14; each contains an ItemCount list named material.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Compose> _compose = new global::System.Collections.Generic.List<global::protobufdata.Param.Compose>();
        [global::ProtoBuf.ProtoMember(14, Name=@"compose", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Compose> compose
        {
            get { return _compose; }
        }
  
        /// <summary>
        /// Commando records from field 15, the last top-level field whose key fits in one byte,
        /// since (15 &lt;&lt; 3) | 2 = 0x7A is below 0x80.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Commando> _commando = new global::System.Collections.Generic.List<global::protobufdata.Param.Commando>();
        [global::ProtoBuf.ProtoMember(15, Name=@"commando", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Commando> commando
        {
            get { return _commando; }
        }
  
        /// <summary>
        /// Upstar records from field 16. From here on, each element key takes two bytes: (16
        /// &lt;&lt; 3) | 2 = 130 encodes as the varint 0x82 0x01.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Upstar> _upstar = new global::System.Collections.Generic.List<global::protobufdata.Param.Upstar>();
        [global::ProtoBuf.ProtoMember(16, Name=@"upstar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Upstar> upstar
        {
            get { return _upstar; }
        }
  
        /// <summary>
        /// Excite records from field 17; each holds a packed integer list and a single cost value.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Excite> _excite = new global::System.Collections.Generic.List<global::protobufdata.Param.Excite>();
        [global::ProtoBuf.ProtoMember(17, Name=@"excite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Excite> excite
        {
            get { return _excite; }
        }
  
        /// <summary>
        /// List of the nested Name records from field 18. Inside Param, the simple name Name
        /// resolves to that nested class, which is why the type argument is written out in full.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Name> _name = new global::System.Collections.Generic.List<global::protobufdata.Param.Name>();
        [global::ProtoBuf.ProtoMember(18, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Name> name
        {
            get { return _name; }
        }
  
        /// <summary>
        /// Fuben records from field 19; each Fuben nests two lists of Boss, a list of VipFreenum, a
        /// list of IdNum and an optional IdNum, making this the deepest structure in the file.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Fuben> _fuben = new global::System.Collections.Generic.List<global::protobufdata.Param.Fuben>();
        [global::ProtoBuf.ProtoMember(19, Name=@"fuben", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Fuben> fuben
        {
            get { return _fuben; }
        }
  
        /// <summary>
        /// Strengthen records from field 20; each holds a packed snum_fail list alongside scalar
        /// values.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Strengthen> _strengthen = new global::System.Collections.Generic.List<global::protobufdata.Param.Strengthen>();
        [global::ProtoBuf.ProtoMember(20, Name=@"strengthen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Strengthen> strengthen
        {
            get { return _strengthen; }
        }
  
        /// <summary>
        /// Supgrade records from field 21; in that type the quality member is a packed list, unlike
        /// the single quality integers in other records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Supgrade> _supgrade = new global::System.Collections.Generic.List<global::protobufdata.Param.Supgrade>();
        [global::ProtoBuf.ProtoMember(21, Name=@"supgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Supgrade> supgrade
        {
            get { return _supgrade; }
        }
  
        /// <summary>
        /// Text records from field 22, each an id and string pair.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Text> _text = new global::System.Collections.Generic.List<global::protobufdata.Param.Text>();
        [global::ProtoBuf.ProtoMember(22, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Text> text
        {
            get { return _text; }
        }
  
        /// <summary>
        /// FubenTab records from field 23; each has id, name and order, and this contract does not
        /// sort them by order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.FubenTab> _fuben_tab = new global::System.Collections.Generic.List<global::protobufdata.Param.FubenTab>();
        [global::ProtoBuf.ProtoMember(23, Name=@"fuben_tab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.FubenTab> fuben_tab
        {
            get { return _fuben_tab; }
        }
  
        /// <summary>
        /// Task records from field 24. Fields 24 to 27 all use the Task type; only the field number
        /// decides which of the four lists an element lands in when decoded.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Task> _main_task = new global::System.Collections.Generic.List<global::protobufdata.Param.Task>();
        [global::ProtoBuf.ProtoMember(24, Name=@"main_task", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Task> main_task
        {
            get { return _main_task; }
        }
  
        /// <summary>
        /// Second Task list, field 25. Because the element type matches main_task, a record can be
        /// moved between these lists without conversion, but its field number on the wire changes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Task> _daily_task = new global::System.Collections.Generic.List<global::protobufdata.Param.Task>();
        [global::ProtoBuf.ProtoMember(25, Name=@"daily_task", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Task> daily_task
        {
            get { return _daily_task; }
        }
  
        /// <summary>
        /// Third Task list, field 26, with key varint (26 &lt;&lt; 3) | 2 = 210, written as 0xD2
        /// 0x01.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Task> _reward_task = new global::System.Collections.Generic.List<global::protobufdata.Param.Task>();
        [global::ProtoBuf.ProtoMember(26, Name=@"reward_task", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Task> reward_task
        {
            get { return _reward_task; }
        }
  
        /// <summary>
        /// Fourth Task list, field 27, sharing the Task layout with the three lists above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Task> _achievement = new global::System.Collections.Generic.List<global::protobufdata.Param.Task>();
        [global::ProtoBuf.ProtoMember(27, Name=@"achievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Task> achievement
        {
            get { return _achievement; }
        }
  
        /// <summary>
        /// Dialogset records from field 28; each holds three packed integer lists and two scalars.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Dialogset> _dialogset = new global::System.Collections.Generic.List<global::protobufdata.Param.Dialogset>();
        [global::ProtoBuf.ProtoMember(28, Name=@"dialogset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Dialogset> dialogset
        {
            get { return _dialogset; }
        }
  
        /// <summary>
        /// Dialog records from field 29; Dialog is declared partial, so other members may be
        /// declared in another part of the same class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Dialog> _dialog = new global::System.Collections.Generic.List<global::protobufdata.Param.Dialog>();
        [global::ProtoBuf.ProtoMember(29, Name=@"dialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Dialog> dialog
        {
            get { return _dialog; }
        }
  
        /// <summary>
        /// Btn records from field 30; each has a btn number, a name, a dialog number and a level.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Btn> _btn = new global::System.Collections.Generic.List<global::protobufdata.Param.Btn>();
        [global::ProtoBuf.ProtoMember(30, Name=@"btn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Btn> btn
        {
            get { return _btn; }
        }
  
        /// <summary>
        /// RoleNames records from field 31; each pairs a name with a string list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.RoleNames> _role_names = new global::System.Collections.Generic.List<global::protobufdata.Param.RoleNames>();
        [global::ProtoBuf.ProtoMember(31, Name=@"role_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.RoleNames> role_names
        {
            get { return _role_names; }
        }
  
        /// <summary>
        /// DareAward records from field 32; each holds two packed integer lists and an ItemCount
        /// list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.DareAward> _dare_award = new global::System.Collections.Generic.List<global::protobufdata.Param.DareAward>();
        [global::ProtoBuf.ProtoMember(32, Name=@"dare_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.DareAward> dare_award
        {
            get { return _dare_award; }
        }
  
        /// <summary>
        /// Activity records from field 33; each carries packed starttime and endtime lists whose
        /// lengths this contract does not require to match.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Activity> _activity = new global::System.Collections.Generic.List<global::protobufdata.Param.Activity>();
        [global::ProtoBuf.ProtoMember(33, Name=@"activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Activity> activity
        {
            get { return _activity; }
        }
  
        /// <summary>
        /// Fsa records from field 34, the highest top-level number. Its key is (34 &lt;&lt; 3) | 2
        /// = 274, written as the varint 0x92 0x02.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Fsa> _fsa = new global::System.Collections.Generic.List<global::protobufdata.Param.Fsa>();
        [global::ProtoBuf.ProtoMember(34, Name=@"fsa", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protobufdata.Param.Fsa> fsa
        {
            get { return _fsa; }
        }
  
        /// <summary>
        /// Holds unknown-field data for this Param. It stays null until protobuf-net meets a field
        /// number this contract does not declare, or until GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject returns the stored object, creates and stores
        /// one when it is missing and createIfMissing is true, and otherwise returns null. Taking
        /// the field by ref lets the helper write the new object back into it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    
        /// <summary>
        /// A camp entry with an integer id (field 1) and a name (field 2). Both members use their
        /// type's default as the declared default, so a Camp with id 0 and empty name encodes to
        /// zero bytes.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Camp")]
        public class Camp : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts at 0, which is also the DefaultValue below, so an id of 0 is neither written
            /// nor distinguishable from an absent field after decoding.
            /// </summary>
            private int _id;
            /// <summary>
            /// TwosComplement writes the int as a plain varint. Small non-negative values are
            /// compact, for example 3 becomes 08 03, but a negative value is sign-extended and
            /// always takes ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                // Plain field read; there is no validation, so any int, including negatives and
                // zero, passes through.
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Initialised to the empty string, so after decoding, a missing name reads as ""
            /// rather than null.
            /// </summary>
            private string _name = "";
            /// <summary>
            /// DefaultValue("") makes protobuf-net skip an empty name when writing; a null assigned
            /// through the setter is also not written and reads back as "".
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Per-instance store for fields from newer or other schemas, kept so a Camp that is
            /// read and then written again still carries them.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A city record with display strings, two packed coordinate lists and integer links.
        /// Fields 1 to 11 all have one-byte keys, and both lists keep their element order.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"City")]
        public class City : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// City id in field 1; 0 is the default and is not written.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// City name in field 2, written as UTF-8 with a length prefix when not empty.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 string with an empty default; an empty value costs no bytes.
            /// </summary>
            private string _bgresid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bgresid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string bgresid
            {
                get => _bgresid;
                set => _bgresid = value;
            }
            /// <summary>
            /// Field 4 string, independent of bgresid; both are stored as given, with no format
            /// check.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Bool field 5 with default false. Only true is written, as key 0x28 followed by 0x01.
            /// </summary>
            private bool _is_main;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_main", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(false)]
            public bool is_main
            {
                get => _is_main;
                set => _is_main = value;
            }
            /// <summary>
            /// Although the name resembles a flag, this is an int, so values other than 0 and 1 are
            /// kept as they are; only 0 is omitted when writing.
            /// </summary>
            private int _is_entry;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_entry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int is_entry
            {
                get => _is_entry;
                set => _is_entry = value;
            }
            /// <summary>
            /// Packed int list in field 7. Decoding appends to this existing list, so deserialising
            /// into a reused City adds to earlier coordinates instead of replacing them.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _px_pos = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// With Packed, all elements share one key and length prefix. For [3, 300], the bytes
            /// are 3A 03 03 AC 02: key (7 &lt;&lt; 3) | 2 = 0x3A, length 3, then varints 3 and 300.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"px_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> px_pos
            {
                get { return _px_pos; }
            }
  
            /// <summary>
            /// Second packed int list, field 8, encoded the same way: [3, 300] becomes 42 03 03 AC
            /// 02, since (8 &lt;&lt; 3) | 2 = 0x42.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _pos = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(8, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> pos
            {
                get { return _pos; }
            }
  
            /// <summary>
            /// Field 9 integer. The contract keeps only the number, and decoding does not check it
            /// against any camp list.
            /// </summary>
            private int _campid;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int campid
            {
                get => _campid;
                set => _campid = value;
            }
            /// <summary>
            /// Field 10 text; like every string here, it is stored and returned unchanged.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Field 11 int named main_task. In Param, main_task is a list, but here it is a single
            /// number.
            /// </summary>
            private int _main_task;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"main_task", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int main_task
            {
                get => _main_task;
                set => _main_task = value;
            }
            /// <summary>
            /// Unknown-field store for this City; null until needed.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Scene")]
        public class Scene : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 scene id; 0 is the default and is not written.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 integer; as in City, it is a bare number with no reference check.
            /// </summary>
            private int _campid;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int campid
            {
                get => _campid;
                set => _campid = value;
            }
            /// <summary>
            /// Field 4 string path; no normalisation or existence check happens here.
            /// </summary>
            private string _path = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string path
            {
                get => _path;
                set => _path = value;
            }
            /// <summary>
            /// Unknown-field store for this Scene.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A road entry: id, name, resource string and three integers. startid and endid are
        /// independent ints, and the contract does not require them to differ or to be ordered.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Road")]
        public class Road : global::ProtoBuf.IExtensible
        {
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 4; 0 is the default, so a road starting at id 0 is written without this field
            /// and reads back as 0 anyway.
            /// </summary>
            private int _startid;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int startid
            {
                get => _startid;
                set => _startid = value;
            }
            /// <summary>
            /// Field 5, written only when non-zero.
            /// </summary>
            private int _endid;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int endid
            {
                get => _endid;
                set => _endid = value;
            }
            /// <summary>
            /// Field 6 length as an int. A negative value would still round-trip but costs ten
            /// bytes on the wire.
            /// </summary>
            private int _length;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int length
            {
                get => _length;
                set => _length = value;
            }
            /// <summary>
            /// Unknown-field store for this Road.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A ship record with twenty numbered members. Fields 1 to 15 have one-byte keys and fields
        /// 16 to 20 need two; field 20 is a list of nested EquipNum messages declared inside this
        /// class.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Ship")]
        public class Ship : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 ship id; 0 is treated as absent.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Single int in field 3, while the matching next_id is a list of strings, so the two
            /// directions are encoded differently.
            /// </summary>
            private int _prev_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"prev_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int prev_id
            {
                get => _prev_id;
                set => _prev_id = value;
            }
            /// <summary>
            /// Repeated string field 4. Strings cannot be packed, so each entry gets its own key
            /// 0x22 and length prefix; any numeric reading of these strings is left to callers.
            /// </summary>
            private readonly global::System.Collections.Generic.List<string> _next_id = new global::System.Collections.Generic.List<string>();
            [global::ProtoBuf.ProtoMember(4, Name=@"next_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<string> next_id
            {
                get { return _next_id; }
            }
  
            /// <summary>
            /// Field 5 integer, with default 0.
            /// </summary>
            private int _grade;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int grade
            {
                get => _grade;
                set => _grade = value;
            }
            /// <summary>
            /// Field 6 string, default "".
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 7 is an int here, whereas Commando declares a member of the same name as a
            /// string, so values cannot be copied between the two types without converting.
            /// </summary>
            private int _bodyresid;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bodyresid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int bodyresid
            {
                get => _bodyresid;
                set => _bodyresid = value;
            }
            /// <summary>
            /// Field 8 int. Nothing here keeps it at or below level_max.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get => _level;
                set => _level = value;
            }
            /// <summary>
            /// Field 9 int. No relation to level is enforced by this contract.
            /// </summary>
            private int _level_max;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level_max
            {
                get => _level_max;
                set => _level_max = value;
            }
            /// <summary>
            /// Field 10 price as a plain varint.
            /// </summary>
            private int _price;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price
            {
                get => _price;
                set => _price = value;
            }
            /// <summary>
            /// Field 11 description string.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Field 12 int quality.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get => _quality;
                set => _quality = value;
            }
            /// <summary>
            /// Field 13 int; 0 is skipped on write, like every defaulted int here.
            /// </summary>
            private int _lifemax;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"lifemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int lifemax
            {
                get => _lifemax;
                set => _lifemax = value;
            }
            /// <summary>
            /// Field 14 int attack value.
            /// </summary>
            private int _attack;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int attack
            {
                get => _attack;
                set => _attack = value;
            }
            /// <summary>
            /// Field 15 int, the last Ship scalar with a one-byte key (0x78).
            /// </summary>
            private int _defense;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int defense
            {
                get => _defense;
                set => _defense = value;
            }
            /// <summary>
            /// Field 16: its key is (16 &lt;&lt; 3) | 0 = 128, written as 0x80 0x01, so a non-zero
            /// a_spd costs two key bytes plus its value.
            /// </summary>
            private int _a_spd;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"a_spd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int a_spd
            {
                get => _a_spd;
                set => _a_spd = value;
            }
            /// <summary>
            /// Field 17 int, key bytes 0x88 0x01.
            /// </summary>
            private int _volume;
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int volume
            {
                get => _volume;
                set => _volume = value;
            }
            /// <summary>
            /// Field 18 int, key bytes 0x90 0x01.
            /// </summary>
            private int _speed;
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int speed
            {
                get => _speed;
                set => _speed = value;
            }
            /// <summary>
            /// Field 19 int, key bytes 0x98 0x01.
            /// </summary>
            private int _compose_max;
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"compose_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int compose_max
            {
                get => _compose_max;
                set => _compose_max = value;
            }
            /// <summary>
            /// List of EquipNum messages in field 20. Each element is framed with key 0xA2 0x01 and
            /// its own length, and decoding appends to this list.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Ship.EquipNum> _equip_num = new global::System.Collections.Generic.List<global::protobufdata.Param.Ship.EquipNum>();
            [global::ProtoBuf.ProtoMember(20, Name=@"equip_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.Ship.EquipNum> equip_num
            {
                get { return _equip_num; }
            }
  
            /// <summary>
            /// Unknown-field store for this Ship; EquipNum children keep their own separate stores.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
            /// <summary>
            /// Nested record of six integer counts in fields 1 to 6. Being declared inside Ship,
            /// its full name is Param.Ship.EquipNum, and that is the name used in the list type
            /// above.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipNum")]
            public class EquipNum : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Field 1 int; all six members default to 0, so an EquipNum with every count at
                /// zero encodes as a zero-length body.
                /// </summary>
                private int _cang;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int cang
                {
                    get => _cang;
                    set => _cang = value;
                }
                /// <summary>
                /// Field 2 int; written only when non-zero.
                /// </summary>
                private int _jia;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"jia", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int jia
                {
                    get => _jia;
                    set => _jia = value;
                }
                /// <summary>
                /// Field 3 int.
                /// </summary>
                private int _dan;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int dan
                {
                    get => _dan;
                    set => _dan = value;
                }
                /// <summary>
                /// Field 4 int.
                /// </summary>
                private int _fan;
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int fan
                {
                    get => _fan;
                    set => _fan = value;
                }
                /// <summary>
                /// Field 5 int.
                /// </summary>
                private int _xiang;
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"xiang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int xiang
                {
                    get => _xiang;
                    set => _xiang = value;
                }
                /// <summary>
                /// Field 6 int. With cang 1 and pao 2, the body is 08 01 30 02, since (6 &lt;&lt;
                /// 3) | 0 = 0x30.
                /// </summary>
                private int _pao;
                [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int pao
                {
                    get => _pao;
                    set => _pao = value;
                }
                /// <summary>
                /// Unknown-field store for this EquipNum.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        
        /// <summary>
        /// A per-level row of eight integers in fields 1 to 8. The level number is just field 1;
        /// the list in Param is not indexed by it, so finding a level means searching the list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Level")]
        public class Level : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1. A level of 0 is not written and cannot be told apart from a row with no
            /// level.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get => _level;
                set => _level = value;
            }
            /// <summary>
            /// Field 2 int.
            /// </summary>
            private int _honor;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int honor
            {
                get => _honor;
                set => _honor = value;
            }
            /// <summary>
            /// Field 3 int.
            /// </summary>
            private int _exp;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int exp
            {
                get => _exp;
                set => _exp = value;
            }
            /// <summary>
            /// Field 4 int.
            /// </summary>
            private int _captain_exp;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"captain_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int captain_exp
            {
                get => _captain_exp;
                set => _captain_exp = value;
            }
            /// <summary>
            /// Field 5 int.
            /// </summary>
            private int _kill_exp;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"kill_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int kill_exp
            {
                get => _kill_exp;
                set => _kill_exp = value;
            }
            /// <summary>
            /// Field 6 int.
            /// </summary>
            private int _ex_honor;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ex_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ex_honor
            {
                get => _ex_honor;
                set => _ex_honor = value;
            }
            /// <summary>
            /// Field 7 int.
            /// </summary>
            private int _ex_add;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ex_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ex_add
            {
                get => _ex_add;
                set => _ex_add = value;
            }
            /// <summary>
            /// Field 8 int; as with every field in Level, its meaning is given only by its name and
            /// number here.
            /// </summary>
            private int _captain_upgrade;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"captain_upgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int captain_upgrade
            {
                get => _captain_upgrade;
                set => _captain_upgrade = value;
            }
            /// <summary>
            /// Unknown-field store for this Level.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A goods record with id, name, resource, quality, costs, description, camp, formula, type
        /// and unlock level in fields 1 to 10. All of its keys fit in one byte.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Goods")]
        public class Goods : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 goods id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 resource string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            private int _quality;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get => _quality;
                set => _quality = value;
            }
            /// <summary>
            /// Field 5 int cost; a cost of 0 is omitted on write and reads back as 0.
            /// </summary>
            private int _unlock_cost;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"unlock_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int unlock_cost
            {
                get => _unlock_cost;
                set => _unlock_cost = value;
            }
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Field 7 int campid.
            /// </summary>
            private int _campid;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int campid
            {
                get => _campid;
                set => _campid = value;
            }
            /// <summary>
            /// Field 8 int, though the name suggests a formula; only a number is stored.
            /// </summary>
            private int _unlock_formula;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unlock_formula", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int unlock_formula
            {
                get => _unlock_formula;
                set => _unlock_formula = value;
            }
            /// <summary>
            /// Field 9 int type code.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get => _type;
                set => _type = value;
            }
            /// <summary>
            /// Field 10 int, with key 0x50.
            /// </summary>
            private int _unlock_level;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"unlock_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int unlock_level
            {
                get => _unlock_level;
                set => _unlock_level = value;
            }
            /// <summary>
            /// Unknown-field store for this Goods.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Maps one city number to five goods numbers held in separate fields rather than a list,
        /// so a sixth slot would need a new field number, not just another element.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gcity")]
        public class Gcity : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 int. Its name matches Param's city list, but here it is a single number.
            /// </summary>
            private int _city;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int city
            {
                get => _city;
                set => _city = value;
            }
            /// <summary>
            /// Field 2 int; any goods slot left at 0 is not written.
            /// </summary>
            private int _goods1;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int goods1
            {
                get => _goods1;
                set => _goods1 = value;
            }
            /// <summary>
            /// Field 3 int.
            /// </summary>
            private int _goods2;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goods2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int goods2
            {
                get => _goods2;
                set => _goods2 = value;
            }
            /// <summary>
            /// Field 4 int.
            /// </summary>
            private int _goods3;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goods3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int goods3
            {
                get => _goods3;
                set => _goods3 = value;
            }
            /// <summary>
            /// Field 5 int.
            /// </summary>
            private int _goods4;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goods4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int goods4
            {
                get => _goods4;
                set => _goods4 = value;
            }
            /// <summary>
            /// Field 6 int, the last goods slot.
            /// </summary>
            private int _goods5;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goods5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int goods5
            {
                get => _goods5;
                set => _goods5 = value;
            }
            /// <summary>
            /// Unknown-field store for this Gcity.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A named float setting: name in field 1 and value in field 2.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Variable")]
        public class Variable : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 name; nothing stops two Variable entries in a list from sharing a name.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Float stored as a fixed 32-bit value. 1.5 is written as key 0x15, then bytes 00 00
            /// C0 3F in little-endian order; 0 is the default and is not written.
            /// </summary>
            private float _value;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float value
            {
                // Getter returns the stored float.
                get => _value;
                // Inside a property setter, value is the implicit parameter, not the property of
                // the same name, so this assignment stores the incoming float.
                set => _value = value;
            }
            /// <summary>
            /// Unknown-field store for this Variable.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A VIP tier row with eighteen scalar or list members and an ItemCount list in field 19.
        /// Fields 16 to 19 need two-byte keys.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Vip")]
        public class Vip : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 tier level; 0 is not written.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get => _level;
                set => _level = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Repeated string field 3: each line is written separately under key 0x1A, and the
            /// order is kept.
            /// </summary>
            private readonly global::System.Collections.Generic.List<string> _intro = new global::System.Collections.Generic.List<string>();
            [global::ProtoBuf.ProtoMember(3, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<string> intro
            {
                get { return _intro; }
            }
  
            /// <summary>
            /// Field 4 int.
            /// </summary>
            private int _tongbao;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int tongbao
            {
                get => _tongbao;
                set => _tongbao = value;
            }
            /// <summary>
            /// Field 5 int.
            /// </summary>
            private int _free_addsnum;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"free_addsnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int free_addsnum
            {
                get => _free_addsnum;
                set => _free_addsnum = value;
            }
            /// <summary>
            /// Field 6 int.
            /// </summary>
            private int _profit;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"profit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int profit
            {
                get => _profit;
                set => _profit = value;
            }
            /// <summary>
            /// Field 7 int.
            /// </summary>
            private int _treasure;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int treasure
            {
                get => _treasure;
                set => _treasure = value;
            }
            /// <summary>
            /// Field 8 int.
            /// </summary>
            private int _arrivenum;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"arrivenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int arrivenum
            {
                get => _arrivenum;
                set => _arrivenum = value;
            }
            /// <summary>
            /// Field 9 int. Its name matches Param's compose list, but here it is a single number.
            /// </summary>
            private int _compose;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"compose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int compose
            {
                get => _compose;
                set => _compose = value;
            }
            /// <summary>
            /// Field 10 int.
            /// </summary>
            private int _hang_exp;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hang_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int hang_exp
            {
                get => _hang_exp;
                set => _hang_exp = value;
            }
            /// <summary>
            /// Field 11 int; no unit is encoded with it.
            /// </summary>
            private int _hang_time;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"hang_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int hang_time
            {
                get => _hang_time;
                set => _hang_time = value;
            }
            /// <summary>
            /// Field 12 int.
            /// </summary>
            private int _free_pubnum;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"free_pubnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int free_pubnum
            {
                get => _free_pubnum;
                set => _free_pubnum = value;
            }
            /// <summary>
            /// Field 13 int.
            /// </summary>
            private int _captain_max;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"captain_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int captain_max
            {
                get => _captain_max;
                set => _captain_max = value;
            }
            /// <summary>
            /// Bool field 14; only true is written, as 0x70 0x01.
            /// </summary>
            private bool _quickfight;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"quickfight", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool quickfight
            {
                get => _quickfight;
                set => _quickfight = value;
            }
            /// <summary>
            /// Field 15 int, the last Vip field with a one-byte key.
            /// </summary>
            private int _fb_addnum;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"fb_addnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fb_addnum
            {
                get => _fb_addnum;
                set => _fb_addnum = value;
            }
            /// <summary>
            /// Field 16 int, key 0x80 0x01.
            /// </summary>
            private int _strengthen;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"strengthen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int strengthen
            {
                get => _strengthen;
                set => _strengthen = value;
            }
            /// <summary>
            /// Field 17 int.
            /// </summary>
            private int _reward_max;
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"reward_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int reward_max
            {
                get => _reward_max;
                set => _reward_max = value;
            }
            /// <summary>
            /// Field 18 int.
            /// </summary>
            private int _free_cmpfb;
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"free_cmpfb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int free_cmpfb
            {
                get => _free_cmpfb;
                set => _free_cmpfb = value;
            }
            /// <summary>
            /// ItemCount list in field 19. Each element is written under key (19 &lt;&lt; 3) | 2 =
            /// 154, as 0x9A 0x01, followed by a length and the itemsn and count pair.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> _item = new global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount>();
            [global::ProtoBuf.ProtoMember(19, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> item
            {
                get { return _item; }
            }
  
            /// <summary>
            /// Unknown-field store for this Vip.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The largest record here: thirty-seven members in fields 1 to 37. Most are ints
        /// defaulting to 0, so a typical Item writes only its non-zero and non-empty members;
        /// fields 16 and up cost two key bytes each.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Item")]
        public class Item : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 item id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 resource string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 4 int.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get => _quality;
                set => _quality = value;
            }
            /// <summary>
            /// Field 5 int type code.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get => _type;
                set => _type = value;
            }
            /// <summary>
            /// Field 6 int.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get => _level;
                set => _level = value;
            }
            /// <summary>
            /// Bool field 7; false is the default and is not written.
            /// </summary>
            private bool _is_usable;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_usable", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_usable
            {
                get => _is_usable;
                set => _is_usable = value;
            }
            /// <summary>
            /// Bool field 8.
            /// </summary>
            private bool _is_recycle;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_recycle", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_recycle
            {
                get => _is_recycle;
                set => _is_recycle = value;
            }
            /// <summary>
            /// Field 9 int price.
            /// </summary>
            private int _price;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price
            {
                get => _price;
                set => _price = value;
            }
            /// <summary>
            /// Field 10 int, a second price value kept apart from price.
            /// </summary>
            private int _price_tongbao;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"price_tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price_tongbao
            {
                get => _price_tongbao;
                set => _price_tongbao = value;
            }
            /// <summary>
            /// Field 11 description.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Bool field 12.
            /// </summary>
            private bool _is_trade;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_trade", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_trade
            {
                get => _is_trade;
                set => _is_trade = value;
            }
            /// <summary>
            /// Bool field 13; despite the noun-like name it holds only true or false.
            /// </summary>
            private bool _overlap;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"overlap", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool overlap
            {
                get => _overlap;
                set => _overlap = value;
            }
            /// <summary>
            /// Field 14 int.
            /// </summary>
            private int _rare;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rare
            {
                get => _rare;
                set => _rare = value;
            }
            /// <summary>
            /// Field 15 int, the last one-byte-key field in Item.
            /// </summary>
            private int _require_level;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"require_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int require_level
            {
                get => _require_level;
                set => _require_level = value;
            }
            /// <summary>
            /// Field 16 int, key 0x80 0x01.
            /// </summary>
            private int _life_add;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"life_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int life_add
            {
                get => _life_add;
                set => _life_add = value;
            }
            /// <summary>
            /// Unlike the other *_add members here, which are single ints, attack_add is a packed
            /// int list. Code reading an attack bonus must handle zero, one or many entries.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _attack_add = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// Packed under key (17 &lt;&lt; 3) | 2 = 138, written as 0x8A 0x01. For [5, 7], the
            /// bytes are 8A 01 02 05 07.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, Name=@"attack_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> attack_add
            {
                get { return _attack_add; }
            }
  
            /// <summary>
            /// Field 18 int.
            /// </summary>
            private int _defense_add;
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"defense_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int defense_add
            {
                get => _defense_add;
                set => _defense_add = value;
            }
            /// <summary>
            /// Field 19 int.
            /// </summary>
            private int _a_spd_add;
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"a_spd_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int a_spd_add
            {
                get => _a_spd_add;
                set => _a_spd_add = value;
            }
            /// <summary>
            /// Field 20 int.
            /// </summary>
            private int _volume_add;
            [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"volume_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int volume_add
            {
                get => _volume_add;
                set => _volume_add = value;
            }
            /// <summary>
            /// Field 21 int.
            /// </summary>
            private int _speed_add;
            [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"speed_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int speed_add
            {
                get => _speed_add;
                set => _speed_add = value;
            }
            /// <summary>
            /// Field 22 int.
            /// </summary>
            private int _hit_add;
            [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"hit_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int hit_add
            {
                get => _hit_add;
                set => _hit_add = value;
            }
            /// <summary>
            /// Field 23 int.
            /// </summary>
            private int _dodge_add;
            [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"dodge_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int dodge_add
            {
                get => _dodge_add;
                set => _dodge_add = value;
            }
            /// <summary>
            /// Field 24 int.
            /// </summary>
            private int _require_kungfu;
            [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"require_kungfu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int require_kungfu
            {
                get => _require_kungfu;
                set => _require_kungfu = value;
            }
            /// <summary>
            /// Field 25 int.
            /// </summary>
            private int _fee;
            [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fee
            {
                get => _fee;
                set => _fee = value;
            }
            /// <summary>
            /// Field 26 int; the contract does not check it against the kungfu list.
            /// </summary>
            private int _kungfuid;
            [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"kungfuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int kungfuid
            {
                get => _kungfuid;
                set => _kungfuid = value;
            }
            /// <summary>
            /// Field 27 int.
            /// </summary>
            private int _price_transfer;
            [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"price_transfer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price_transfer
            {
                get => _price_transfer;
                set => _price_transfer = value;
            }
            /// <summary>
            /// Field 28 int.
            /// </summary>
            private int _ship_exp;
            [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"ship_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ship_exp
            {
                get => _ship_exp;
                set => _ship_exp = value;
            }
            /// <summary>
            /// Field 29 int.
            /// </summary>
            private int _money;
            [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int money
            {
                get => _money;
                set => _money = value;
            }
            /// <summary>
            /// Field 30 int.
            /// </summary>
            private int _feiqian;
            [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int feiqian
            {
                get => _feiqian;
                set => _feiqian = value;
            }
            /// <summary>
            /// Field 31 int.
            /// </summary>
            private int _honor;
            [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int honor
            {
                get => _honor;
                set => _honor = value;
            }
            /// <summary>
            /// Field 32 int.
            /// </summary>
            private int _captain_exp;
            [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"captain_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int captain_exp
            {
                get => _captain_exp;
                set => _captain_exp = value;
            }
            /// <summary>
            /// Field 33 int.
            /// </summary>
            private int _sell_num;
            [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"sell_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int sell_num
            {
                get => _sell_num;
                set => _sell_num = value;
            }
            /// <summary>
            /// ItemCount list in field 34, appended to on decode like every list here.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> _item = new global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount>();
            [global::ProtoBuf.ProtoMember(34, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> item
            {
                get { return _item; }
            }
  
            /// <summary>
            /// Field 35 int named value.
            /// </summary>
            private int _value;
            [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get => _value;
                // Here value is the setter's implicit parameter, not the property, so this stores
                // the int being assigned.
                set => _value = value;
            }
            /// <summary>
            /// Field 36 int.
            /// </summary>
            private int _fb_num;
            [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"fb_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fb_num
            {
                get => _fb_num;
                set => _fb_num = value;
            }
            /// <summary>
            /// Field 37 int. Its key is (37 &lt;&lt; 3) | 0 = 296, written as 0xA8 0x02.
            /// </summary>
            private int _shell;
            [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"shell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int shell
            {
                get => _shell;
                set => _shell = value;
            }
            /// <summary>
            /// Unknown-field store for this Item.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A kungfu record whose field numbers run 1 to 6, then 15 to 21, leaving 7 to 14 unused.
        /// Input carrying those numbers is not lost; it goes into the extension object. Declaration
        /// order also differs from number order (book is 18 but declared before 15), and only the
        /// numbers affect the encoding.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Kungfu")]
        public class Kungfu : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 4 int.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get => _quality;
                set => _quality = value;
            }
            /// <summary>
            /// Field 5 int.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get => _level;
                set => _level = value;
            }
            /// <summary>
            /// Field 6 int, the last of the low-numbered block.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get => _type;
                set => _type = value;
            }
            /// <summary>
            /// ItemCount list in field 18. Its key is (18 &lt;&lt; 3) | 2 = 146, written as 0x92
            /// 0x01 before each element.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> _book = new global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount>();
            /// <summary>
            /// Field 18 sits in the middle of the 15 to 21 range; the attribute number, not this
            /// position in the class, decides where it appears in the tag space.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, Name=@"book", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> book
            {
                get { return _book; }
            }
  
            /// <summary>
            /// Field 15 string; key (15 &lt;&lt; 3) | 2 = 0x7A, the highest one-byte key this type
            /// uses.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Field 16 int. In Kungfu this is a single int, while Ship's member of the same name
            /// is a string list.
            /// </summary>
            private int _next_id;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"next_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int next_id
            {
                get => _next_id;
                set => _next_id = value;
            }
            /// <summary>
            /// Field 17 int.
            /// </summary>
            private int _fee;
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fee
            {
                get => _fee;
                set => _fee = value;
            }
            /// <summary>
            /// Fixed 32-bit float in field 19, written with key 0x9D 0x01 followed by four bytes; 0
            /// is not written.
            /// </summary>
            private float _n;
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"n", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float n
            {
                get => _n;
                set => _n = value;
            }
            /// <summary>
            /// Second fixed float, field 20, key 0xA5 0x01. It is separate from n, and no relation
            /// between the two is enforced.
            /// </summary>
            private float _n2;
            [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"n2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float n2
            {
                get => _n2;
                set => _n2 = value;
            }
            /// <summary>
            /// Field 21 int, the highest field number in Kungfu.
            /// </summary>
            private int _grade;
            [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int grade
            {
                get => _grade;
                set => _grade = value;
            }
            /// <summary>
            /// Unknown-field store for this Kungfu; fields 7 to 14 from input end up here.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A pair of ints used wherever an item number and a quantity are listed: in Vip, Item,
        /// Kungfu, Compose, Upstar, Task and DareAward. Changing its layout changes all of them at
        /// once.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemCount")]
        public class ItemCount : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 int. A pair with itemsn 0 and count 0 still appears as an element, but with
            /// an empty body.
            /// </summary>
            private int _itemsn;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int itemsn
            {
                get => _itemsn;
                set => _itemsn = value;
            }
            /// <summary>
            /// Field 2 int count. Negative counts are not rejected and cost ten bytes each.
            /// </summary>
            private int _count;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int count
            {
                get => _count;
                set => _count = value;
            }
            /// <summary>
            /// Unknown-field store for this ItemCount.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A compose recipe with id, required level, price, a ship number and an ItemCount material
        /// list, fields 1 to 5.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Compose")]
        public class Compose : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 recipe id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Field 2 int; no comparison against any level happens here.
            /// </summary>
            private int _require_level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"require_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int require_level
            {
                get => _require_level;
                set => _require_level = value;
            }
            /// <summary>
            /// Field 3 int.
            /// </summary>
            private int _price;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price
            {
                get => _price;
                set => _price = value;
            }
            /// <summary>
            /// Field 4 int; stored without a check against the ship list.
            /// </summary>
            private int _shipsn;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shipsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int shipsn
            {
                get => _shipsn;
                set => _shipsn = value;
            }
            /// <summary>
            /// ItemCount list in field 5, key 0x2A per element; material order is preserved exactly
            /// as written.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> _material = new global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount>();
            [global::ProtoBuf.ProtoMember(5, Name=@"material", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> material
            {
                get { return _material; }
            }
  
            /// <summary>
            /// Unknown-field store for this Compose.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A commando record with fifteen members in fields 1 to 15, all with one-byte keys. Its
        /// kungfulist is a packed int list, and its *_add members are single ints.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Commando")]
        public class Commando : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// String field 4, unlike Ship's int member of the same name; an empty string is not
            /// written.
            /// </summary>
            private string _bodyresid = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bodyresid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string bodyresid
            {
                get => _bodyresid;
                set => _bodyresid = value;
            }
            /// <summary>
            /// Field 5 int; any int is accepted, not just a fixed set.
            /// </summary>
            private int _sex;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int sex
            {
                get => _sex;
                set => _sex = value;
            }
            /// <summary>
            /// Field 6 int.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get => _quality;
                set => _quality = value;
            }
            /// <summary>
            /// Field 7 int.
            /// </summary>
            private int _capacity;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int capacity
            {
                get => _capacity;
                set => _capacity = value;
            }
            /// <summary>
            /// Field 8 int, paired by name with cost but stored separately.
            /// </summary>
            private int _currency;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int currency
            {
                get => _currency;
                set => _currency = value;
            }
            /// <summary>
            /// Field 9 int.
            /// </summary>
            private int _cost;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int cost
            {
                get => _cost;
                set => _cost = value;
            }
            /// <summary>
            /// Packed int list in field 10. For [2, 4], the bytes are 52 02 02 04, since (10
            /// &lt;&lt; 3) | 2 = 0x52.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _kungfulist = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(10, Name=@"kungfulist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> kungfulist
            {
                get { return _kungfulist; }
            }
  
            /// <summary>
            /// Field 11 description string.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Field 12 int.
            /// </summary>
            private int _life_add;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"life_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int life_add
            {
                get => _life_add;
                set => _life_add = value;
            }
            /// <summary>
            /// Field 13, a single int here, whereas Item keeps a list of the same name.
            /// </summary>
            private int _attack_add;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"attack_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int attack_add
            {
                get => _attack_add;
                set => _attack_add = value;
            }
            /// <summary>
            /// Field 14 int.
            /// </summary>
            private int _defense_add;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"defense_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int defense_add
            {
                get => _defense_add;
                set => _defense_add = value;
            }
            /// <summary>
            /// Field 15 int, key 0x78.
            /// </summary>
            private int _a_spd_add;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"a_spd_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int a_spd_add
            {
                get => _a_spd_add;
                set => _a_spd_add = value;
            }
            /// <summary>
            /// Unknown-field store for this Commando.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A quality step with a price and an ItemCount material list, fields 1 to 3.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Upstar")]
        public class Upstar : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 int; a quality of 0 is omitted on write.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get => _quality;
                set => _quality = value;
            }
            /// <summary>
            /// Field 2 int.
            /// </summary>
            private int _price;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price
            {
                get => _price;
                set => _price = value;
            }
            /// <summary>
            /// Field 3 ItemCount list, key 0x1A per element.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> _material = new global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount>();
            [global::ProtoBuf.ProtoMember(3, Name=@"material", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> material
            {
                get { return _material; }
            }
  
            /// <summary>
            /// Unknown-field store for this Upstar.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A packed int list num plus a single cost. An Excite with an empty list and cost 0
        /// encodes as nothing.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Excite")]
        public class Excite : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Packed in field 1 under key 0x0A. For [1, 2, 3], the bytes are 0A 03 01 02 03.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _num = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> num
            {
                get { return _num; }
            }
  
            /// <summary>
            /// Field 2 int.
            /// </summary>
            private int _cost;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int cost
            {
                get => _cost;
                set => _cost = value;
            }
            /// <summary>
            /// Unknown-field store for this Excite.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A record type that is itself called Name, holding id, name, resid, guildname and intro.
        /// The Name= arguments in the attributes still bind to the attribute's own property,
        /// because named attribute arguments are looked up on the attribute type.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Name")]
        public class Name : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Field 2 string. A member may share the class's name only when the case differs, as
            /// it does here.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 4 string, default "".
            /// </summary>
            private string _guildname = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string guildname
            {
                get => _guildname;
                set => _guildname = value;
            }
            /// <summary>
            /// Field 5 string.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Unknown-field store for this Name.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The most nested record: scalars, a VipFreenum list, an IdNum list, two Boss lists and
        /// one optional IdNum in field 18. Fields 16 to 19 need two-byte keys.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fuben")]
        public class Fuben : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 int.
            /// </summary>
            private int _require_vip;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"require_vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int require_vip
            {
                get => _require_vip;
                set => _require_vip = value;
            }
            /// <summary>
            /// Field 4 int.
            /// </summary>
            private int _currency;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int currency
            {
                get => _currency;
                set => _currency = value;
            }
            /// <summary>
            /// Field 5 int.
            /// </summary>
            private int _cost;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int cost
            {
                get => _cost;
                set => _cost = value;
            }
            /// <summary>
            /// List of nested VipFreenum pairs in field 6. Entries are kept in wire order and may
            /// repeat the same vip value.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.VipFreenum> _vip_freenum = new global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.VipFreenum>();
            [global::ProtoBuf.ProtoMember(6, Name=@"vip_freenum", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.VipFreenum> vip_freenum
            {
                get { return _vip_freenum; }
            }
  
            /// <summary>
            /// Field 7 string.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// IdNum list in field 8, sharing its element type with unlock.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.IdNum> _lost = new global::System.Collections.Generic.List<global::protobufdata.Param.IdNum>();
            [global::ProtoBuf.ProtoMember(8, Name=@"lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.IdNum> lost
            {
                get { return _lost; }
            }
  
            /// <summary>
            /// Field 9 int; no unit is attached.
            /// </summary>
            private int _time;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int time
            {
                get => _time;
                set => _time = value;
            }
            /// <summary>
            /// Field 10 string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 11 int.
            /// </summary>
            private int _length;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int length
            {
                get => _length;
                set => _length = value;
            }
            /// <summary>
            /// Field 12 string.
            /// </summary>
            private string _left = "";
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string left
            {
                get => _left;
                set => _left = value;
            }
            /// <summary>
            /// Field 13 string, stored independently of left.
            /// </summary>
            private string _right = "";
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"right", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string right
            {
                get => _right;
                set => _right = value;
            }
            /// <summary>
            /// Boss list in field 14. Boss is declared inside Fuben, so its full name is
            /// Param.Fuben.Boss.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.Boss> _boss = new global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.Boss>();
            [global::ProtoBuf.ProtoMember(14, Name=@"boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.Boss> boss
            {
                get { return _boss; }
            }
  
            /// <summary>
            /// Second Boss list, field 15. It uses the same element type as boss; only the field
            /// number separates the two on the wire.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.Boss> _pass_boss = new global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.Boss>();
            [global::ProtoBuf.ProtoMember(15, Name=@"pass_boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.Fuben.Boss> pass_boss
            {
                get { return _pass_boss; }
            }
  
            /// <summary>
            /// Field 16 int, key 0x80 0x01; nothing checks it against FubenTab ids.
            /// </summary>
            private int _tab;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"tab", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int tab
            {
                get => _tab;
                set => _tab = value;
            }
            /// <summary>
            /// Field 17 int.
            /// </summary>
            private int _power;
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int power
            {
                get => _power;
                set => _power = value;
            }
            /// <summary>
            /// A single embedded message, not a list. It starts as null and stays null after
            /// decoding unless field 18 is present, so callers must check for null.
            /// </summary>
            private global::protobufdata.Param.IdNum _unlock = default(global::protobufdata.Param.IdNum);
            /// <summary>
            /// A non-null IdNum is written even when both its ints are 0, as key 0x92 0x01 and
            /// length 0. IdNum with id 5 and num 2 becomes 92 01 04 08 05 10 02.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public global::protobufdata.Param.IdNum unlock
            {
                // Returns the stored reference, which may be null.
                get => _unlock;
                set => _unlock = value;
            }
            /// <summary>
            /// Field 19 int.
            /// </summary>
            private int _complete;
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"complete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int complete
            {
                get => _complete;
                set => _complete = value;
            }
            /// <summary>
            /// Unknown-field store for this Fuben; each child message keeps its own.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
            /// <summary>
            /// A vip and num pair used only in Fuben.vip_freenum, fields 1 and 2.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipFreenum")]
            public class VipFreenum : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Field 1 int.
                /// </summary>
                private int _vip;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int vip
                {
                    get => _vip;
                    set => _vip = value;
                }
                /// <summary>
                /// Field 2 int; 0 is omitted.
                /// </summary>
                private int _num;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int num
                {
                    get => _num;
                    set => _num = value;
                }
                /// <summary>
                /// Unknown-field store for this VipFreenum.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
            
            /// <summary>
            /// A boss entry with id, x and num in fields 1 to 3; both Fuben boss lists use it.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Boss")]
            public class Boss : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Field 1 int.
                /// </summary>
                private int _id;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int id
                {
                    get => _id;
                    set => _id = value;
                }
                /// <summary>
                /// Field 2 int; a negative x still round-trips but takes ten bytes.
                /// </summary>
                private int _x;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int x
                {
                    get => _x;
                    set => _x = value;
                }
                /// <summary>
                /// Field 3 int.
                /// </summary>
                private int _num;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int num
                {
                    get => _num;
                    set => _num = value;
                }
                /// <summary>
                /// Unknown-field store for this Boss.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
            
        }
        
        /// <summary>
        /// A strengthen step with six scalar ints and a packed snum_fail list, fields 1 to 7.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Strengthen")]
        public class Strengthen : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 int.
            /// </summary>
            private int _slevel;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int slevel
            {
                get => _slevel;
                set => _slevel = value;
            }
            /// <summary>
            /// Field 2 int.
            /// </summary>
            private int _y;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int y
            {
                get => _y;
                set => _y = value;
            }
            /// <summary>
            /// Field 3 int.
            /// </summary>
            private int _cost;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int cost
            {
                get => _cost;
                set => _cost = value;
            }
            /// <summary>
            /// Field 4 int, a single value, while the failure counterpart below is a list.
            /// </summary>
            private int _snum_succ;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"snum_succ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int snum_succ
            {
                get => _snum_succ;
                set => _snum_succ = value;
            }
            /// <summary>
            /// Packed int list in field 5, key 0x2A. Its length is not tied to any other member.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _snum_fail = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(5, Name=@"snum_fail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> snum_fail
            {
                get { return _snum_fail; }
            }
  
            /// <summary>
            /// Field 6 int.
            /// </summary>
            private int _absolutely_succ;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"absolutely_succ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int absolutely_succ
            {
                get => _absolutely_succ;
                set => _absolutely_succ = value;
            }
            /// <summary>
            /// Field 7 int.
            /// </summary>
            private int _require_vip;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"require_vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int require_vip
            {
                get => _require_vip;
                set => _require_vip = value;
            }
            /// <summary>
            /// Unknown-field store for this Strengthen.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Upgrade bonuses for one slevel; quality is a packed int list, so one row can cover
        /// several quality values.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Supgrade")]
        public class Supgrade : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 int.
            /// </summary>
            private int _slevel;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int slevel
            {
                get => _slevel;
                set => _slevel = value;
            }
            /// <summary>
            /// Packed list in field 2, key 0x12. For [1, 2], the bytes are 12 02 01 02.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _quality = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> quality
            {
                get { return _quality; }
            }
  
            /// <summary>
            /// Field 3 int.
            /// </summary>
            private int _price;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price
            {
                get => _price;
                set => _price = value;
            }
            /// <summary>
            /// Field 4, a single int in this type.
            /// </summary>
            private int _attack_add;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attack_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int attack_add
            {
                get => _attack_add;
                set => _attack_add = value;
            }
            /// <summary>
            /// Field 5 int.
            /// </summary>
            private int _defense_add;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"defense_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int defense_add
            {
                get => _defense_add;
                set => _defense_add = value;
            }
            /// <summary>
            /// Field 6 int.
            /// </summary>
            private int _life_add;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"life_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int life_add
            {
                get => _life_add;
                set => _life_add = value;
            }
            /// <summary>
            /// Field 7 int.
            /// </summary>
            private int _a_spd_add;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"a_spd_add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int a_spd_add
            {
                get => _a_spd_add;
                set => _a_spd_add = value;
            }
            /// <summary>
            /// Unknown-field store for this Supgrade.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// An id and string pair in fields 1 and 2.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Text")]
        public class Text : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id; 0 is omitted.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Field 2 string. Text with id 1 and text "a" encodes as 08 01 12 01 61.
            /// </summary>
            private string _text = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string text
            {
                get => _text;
                set => _text = value;
            }
            /// <summary>
            /// Unknown-field store for this Text.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A tab record with id, name and an int order, fields 1 to 3.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FubenTab")]
        public class FubenTab : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 int. Nothing here reorders the list by this value.
            /// </summary>
            private int _order;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int order
            {
                get => _order;
                set => _order = value;
            }
            /// <summary>
            /// Unknown-field store for this FubenTab.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A general id and number pair, used by the Fuben lost list and the Fuben unlock member.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdNum")]
        public class IdNum : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 int.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Field 2 int.
            /// </summary>
            private int _num;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int num
            {
                get => _num;
                set => _num = value;
            }
            /// <summary>
            /// Unknown-field store for this IdNum.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The shared task layout behind Param's main_task, daily_task, reward_task and achievement
        /// lists. It has sixteen members in fields 1 to 16, including two packed int lists and an
        /// ItemCount list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Task")]
        public class Task : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 string.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Field 4 string.
            /// </summary>
            private string _guide = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guide", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string guide
            {
                get => _guide;
                set => _guide = value;
            }
            /// <summary>
            /// Field 5 int.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get => _type;
                set => _type = value;
            }
            /// <summary>
            /// Packed int list in field 6. Its element count is free; nothing ties it to type.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _param = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(6, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> param
            {
                get { return _param; }
            }
  
            /// <summary>
            /// Field 7 int.
            /// </summary>
            private int _money;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int money
            {
                get => _money;
                set => _money = value;
            }
            /// <summary>
            /// Field 8 int.
            /// </summary>
            private int _feiqian;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int feiqian
            {
                get => _feiqian;
                set => _feiqian = value;
            }
            /// <summary>
            /// Field 9 int.
            /// </summary>
            private int _honor;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int honor
            {
                get => _honor;
                set => _honor = value;
            }
            /// <summary>
            /// ItemCount list in field 10, key 0x52 per element.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> _item = new global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount>();
            [global::ProtoBuf.ProtoMember(10, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> item
            {
                get { return _item; }
            }
  
            /// <summary>
            /// Field 11 int. 0 is the default, so a task with next_id 0 writes no field and reads
            /// back as 0.
            /// </summary>
            private int _next_id;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"next_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int next_id
            {
                get => _next_id;
                set => _next_id = value;
            }
            /// <summary>
            /// Packed int list in field 12, though the name suggests a single level. For [10, 20],
            /// the bytes are 62 02 0A 14, since (12 &lt;&lt; 3) | 2 = 0x62.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _require_level = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(12, Name=@"require_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> require_level
            {
                get { return _require_level; }
            }
  
            /// <summary>
            /// Field 13 int.
            /// </summary>
            private int _order;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int order
            {
                get => _order;
                set => _order = value;
            }
            /// <summary>
            /// Field 14 string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 15 int.
            /// </summary>
            private int _ship_exp;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ship_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ship_exp
            {
                get => _ship_exp;
                set => _ship_exp = value;
            }
            /// <summary>
            /// Field 16 int, key 0x80 0x01.
            /// </summary>
            private int _captain_exp;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"captain_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int captain_exp
            {
                get => _captain_exp;
                set => _captain_exp = value;
            }
            /// <summary>
            /// Unknown-field store for this Task.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// An id and type plus three packed int lists (param, captain, data) in fields 3 to 5. The
        /// lists are independent, and no length relation between them is enforced.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dialogset")]
        public class Dialogset : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Field 2 int.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get => _type;
                set => _type = value;
            }
            /// <summary>
            /// Packed list in field 3, key 0x1A.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _param = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(3, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> param
            {
                get { return _param; }
            }
  
            /// <summary>
            /// Packed list in field 4, key 0x22.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _captain = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(4, Name=@"captain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> captain
            {
                get { return _captain; }
            }
  
            /// <summary>
            /// Packed list in field 5, key 0x2A; entries come back in their written order.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _data = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(5, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> data
            {
                get { return _data; }
            }
  
            /// <summary>
            /// Unknown-field store for this Dialogset.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dialog")]
        public partial class Dialog : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Dialog carries strings, a bool, a mode and three float lists. The float lists are
            /// not packed, so each element is written with its own key. Field 1 is the int id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Field 2 string.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 4 string.
            /// </summary>
            private string _text = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string text
            {
                get => _text;
                set => _text = value;
            }
            /// <summary>
            /// Bool field 5; only true is written, as 0x28 0x01.
            /// </summary>
            private bool _top;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool top
            {
                get => _top;
                set => _top = value;
            }
            /// <summary>
            /// Field 6 int.
            /// </summary>
            private int _mode;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int mode
            {
                get => _mode;
                set => _mode = value;
            }
            /// <summary>
            /// Repeated fixed float in field 7, unpacked. [1.0, 2.0] is written as two entries,
            /// each key 0x3D plus four bytes, 10 bytes in all.
            /// </summary>
            private readonly global::System.Collections.Generic.List<float> _hit_size = new global::System.Collections.Generic.List<float>();
            [global::ProtoBuf.ProtoMember(7, Name=@"hit_size", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<float> hit_size
            {
                get { return _hit_size; }
            }
  
            /// <summary>
            /// Repeated fixed float in field 8, key 0x45 per element. Nothing here requires a
            /// particular count.
            /// </summary>
            private readonly global::System.Collections.Generic.List<float> _hit_pos = new global::System.Collections.Generic.List<float>();
            [global::ProtoBuf.ProtoMember(8, Name=@"hit_pos", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<float> hit_pos
            {
                get { return _hit_pos; }
            }
  
            /// <summary>
            /// Repeated fixed float in field 9, key 0x4D per element.
            /// </summary>
            private readonly global::System.Collections.Generic.List<float> _arrow_pos = new global::System.Collections.Generic.List<float>();
            [global::ProtoBuf.ProtoMember(9, Name=@"arrow_pos", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<float> arrow_pos
            {
                get { return _arrow_pos; }
            }
  
            /// <summary>
            /// Single fixed float in field 10, key 0x55; 0 is omitted.
            /// </summary>
            private float _arrow_rot;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"arrow_rot", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float arrow_rot
            {
                get => _arrow_rot;
                set => _arrow_rot = value;
            }
            /// <summary>
            /// Unknown-field store for this Dialog.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A button record with btn, name, dialog and level in fields 1 to 4.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Btn")]
        public class Btn : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 int. Its name differs from the class name only in case, which C# allows.
            /// </summary>
            private int _btn;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"btn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int btn
            {
                get => _btn;
                set => _btn = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 int; it is not checked against the Dialog ids.
            /// </summary>
            private int _dialog;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dialog", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int dialog
            {
                get => _dialog;
                set => _dialog = value;
            }
            /// <summary>
            /// Field 4 int.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get => _level;
                set => _level = value;
            }
            /// <summary>
            /// Unknown-field store for this Btn.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// A name paired with a list of strings, fields 1 and 2.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleNames")]
        public class RoleNames : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 string.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Repeated string field 2. Each entry is written separately under key 0x12, and empty
            /// strings in the list are still written, as zero-length entries.
            /// </summary>
            private readonly global::System.Collections.Generic.List<string> _value = new global::System.Collections.Generic.List<string>();
            [global::ProtoBuf.ProtoMember(2, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<string> value
            {
                // Returns the live list. The property is named value, but with no setter it has no
                // value parameter to clash with.
                get { return _value; }
            }
  
            /// <summary>
            /// Unknown-field store for this RoleNames.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Two packed int lists (rank and level) plus an ItemCount list, fields 1 to 3; the
        /// contract does not require their lengths to match.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DareAward")]
        public class DareAward : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Packed list in field 1, key 0x0A.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _rank = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> rank
            {
                get { return _rank; }
            }
  
            /// <summary>
            /// Packed list in field 2, key 0x12.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _level = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> level
            {
                get { return _level; }
            }
  
            /// <summary>
            /// ItemCount list in field 3, key 0x1A per element.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> _item = new global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount>();
            [global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::protobufdata.Param.ItemCount> item
            {
                get { return _item; }
            }
  
            /// <summary>
            /// Unknown-field store for this DareAward.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// An activity record with id, name, type, resource, a weekday int, packed start and end
        /// lists, order and intro, fields 1 to 9.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Activity")]
        public class Activity : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get => _name;
                set => _name = value;
            }
            /// <summary>
            /// Field 3 int.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get => _type;
                set => _type = value;
            }
            /// <summary>
            /// Field 4 string.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get => _resid;
                set => _resid = value;
            }
            /// <summary>
            /// Field 5 int. 0 is the default and is not written, so an activity stored with weekday
            /// 0 reads back as if the field were absent.
            /// </summary>
            private int _weekday;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"weekday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int weekday
            {
                get => _weekday;
                set => _weekday = value;
            }
            /// <summary>
            /// Packed int list in field 6, key 0x32. For [1, 2], the bytes are 32 02 01 02.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _starttime = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(6, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> starttime
            {
                get { return _starttime; }
            }
  
            /// <summary>
            /// Packed int list in field 7, key 0x3A.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _endtime = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(7, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
            public global::System.Collections.Generic.List<int> endtime
            {
                get { return _endtime; }
            }
  
            /// <summary>
            /// Field 8 int.
            /// </summary>
            private int _order;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int order
            {
                get => _order;
                set => _order = value;
            }
            /// <summary>
            /// Field 9 string.
            /// </summary>
            private string _intro = "";
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get => _intro;
                set => _intro = value;
            }
            /// <summary>
            /// Unknown-field store for this Activity.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// An id, a content string and three bools in fields 1 to 5. The bools default to false, so
        /// only true flags are written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fsa")]
        public class Fsa : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Field 1 id.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get => _id;
                set => _id = value;
            }
            /// <summary>
            /// Field 2 string; empty content is not written.
            /// </summary>
            private string _content = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string content
            {
                get => _content;
                set => _content = value;
            }
            /// <summary>
            /// Bool field 3, written only when true, as 0x18 0x01.
            /// </summary>
            private bool _is_chat;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_chat", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_chat
            {
                get => _is_chat;
                set => _is_chat = value;
            }
            /// <summary>
            /// Bool field 4, written as 0x20 0x01 when true.
            /// </summary>
            private bool _is_trot;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_trot", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_trot
            {
                get => _is_trot;
                set => _is_trot = value;
            }
            /// <summary>
            /// Bool field 5, written as 0x28 0x01 when true.
            /// </summary>
            private bool _is_fightend;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_fightend", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_fightend
            {
                get => _is_fightend;
                set => _is_fightend = value;
            }
            /// <summary>
            /// Unknown-field store for this Fsa, the last record type in Param.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
