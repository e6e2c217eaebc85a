/*
 * Declares protobuf-net message contracts for camp profit ranking and updates, mail counters, mail
 * listing, reading and deletion. They are plain data classes whose private fields sit behind
 * properties. The serializer maps each property to a numbered protobuf field by its ProtoMember
 * tag, not by its C# name. Scalars left at their DefaultValue are not written, and on read they
 * fall back to their field initializers. Repeated members are get-only lists that the serializer
 * fills in place, and every contract implements IExtensible so fields it does not declare are kept
 * and written back out. Child messages such as RankInfo, MailData and Param travel inside the
 * repeated or optional fields of the class they are nested in.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace messages.down
{
    /// <summary>
    /// Paged ranking snapshot: ranklist carries the rows for one page, while pagenum, pagecount,
    /// day and daycount are plain integers beside it. Nothing in the class checks that pagenum lies
    /// within pagecount or that the list length matches any count, so a receiver must range-check
    /// for itself.
    /// </summary>
    [Serializable, ProtoContract(Name="CampProfitWatch")]
    public class CampProfitWatch : IExtensible
    {
        /// <summary>
        /// Readonly, so the list is created once with the object and the property needs no setter.
        /// protobuf-net adds each decoded RankInfo to this same instance, so merging data into an
        /// existing object appends rows instead of replacing them.
        /// </summary>
        private readonly List<RankInfo> _ranklist = new List<RankInfo>();
        /// <summary>
        /// Repeated field with no DefaultValue: an empty list writes nothing, so a page with zero
        /// rows and a payload without field 1 decode the same. Each row is a length-delimited
        /// sub-message whose key is (1&lt;&lt;3)|2 = 10.
        /// </summary>
        [ProtoMember(1, Name="ranklist", DataFormat=DataFormat.Default)]
        public List<RankInfo> ranklist
        {
            get
            {
                return this._ranklist;
            }
        }
        private int _campid;
        /// <summary>
        /// TwosComplement is plain varint encoding. A small non-negative campid such as 5 takes one
        /// byte after the one-byte key 0x10, but any negative int costs ten bytes. With
        /// DefaultValue(0) a campid of 0 is not written, so the receiver cannot tell an explicit 0
        /// from an absent field.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="campid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int campid
        {
            get
            {
                return this._campid;
            }
            set
            {
                this._campid = value;
            }
        }
        private long _profit;
        /// <summary>
        /// Signed 64-bit, unlike the int members around it. The default is written as 0L so its
        /// type matches the long property, and a profit of 0 is left off the wire like the other
        /// zero defaults.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="profit", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long profit
        {
            get
            {
                return this._profit;
            }
            set
            {
                this._profit = value;
            }
        }
        private int _userorder;
        /// <summary>
        /// Same zero-is-omitted rule: a userorder of 0 and a missing field both decode to 0, so 0
        /// cannot serve as a real position that must be told apart from 'not sent'.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="userorder", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int userorder
        {
            get
            {
                return this._userorder;
            }
            set
            {
                this._userorder = value;
            }
        }
        private int _pagenum;
        /// <summary>
        /// pagenum and pagecount are independent values, and a receiver also sees 0 when either is
        /// absent. Paging logic built on them has to handle a pagecount of 0 without dividing by it
        /// or indexing with it.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="pagenum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int pagenum
        {
            get
            {
                return this._pagenum;
            }
            set
            {
                this._pagenum = value;
            }
        }
        private int _pagecount;
        [ProtoMember(6, IsRequired=false, Name="pagecount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int pagecount
        {
            get
            {
                return this._pagecount;
            }
            set
            {
                this._pagecount = value;
            }
        }
        private int _day;
        /// <summary>
        /// day and daycount follow the same pattern as the page pair: two unchecked ints, each
        /// omitted from the payload when 0.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="day", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int day
        {
            get
            {
                return this._day;
            }
            set
            {
                this._day = value;
            }
        }
        private int _daycount;
        [ProtoMember(8, IsRequired=false, Name="daycount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int daycount
        {
            get
            {
                return this._daycount;
            }
            set
            {
                this._daycount = value;
            }
        }
        /// <summary>
        /// Stays null until the serializer meets a tag this class does not declare, or until a
        /// caller asks for it with createIfMissing true. It then holds those unknown fields so they
        /// survive a decode and re-encode.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IExtensible
        /// reference. Passing the field by ref lets Extensible.GetExtensionObject store a newly
        /// created extension back into this object when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        /// <summary>
        /// Its contract name is RankInfo even though its C# path is CampProfitWatch.RankInfo, so
        /// schema tools see the short name. Each instance is one ranking row carried in field 1 of
        /// the parent.
        /// </summary>
        [Serializable, ProtoContract(Name="RankInfo")]
        public class RankInfo : IExtensible
        {
            private int _rank;
            /// <summary>
            /// A rank of 0 is omitted and reads back as 0, so 0 cannot mark a genuine rank that has
            /// to be distinguished from an absent one.
            /// </summary>
            [ProtoMember(1, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int rank
            {
                get
                {
                    return this._rank;
                }
                set
                {
                    this._rank = value;
                }
            }
            /// <summary>
            /// Initialised to string.Empty, so a decoded row without a server field reads as an
            /// empty string rather than null. DefaultValue("") also keeps an empty server off the
            /// wire.
            /// </summary>
            private string _server = string.Empty;
            [ProtoMember(2, IsRequired=false, Name="server", DataFormat=DataFormat.Default), DefaultValue("")]
            public string server
            {
                get
                {
                    return this._server;
                }
                set
                {
                    this._server = value;
                }
            }
            /// <summary>
            /// name behaves like server: an empty string by default, and not written when empty,
            /// with its key (3&lt;&lt;3)|2 = 26 followed by a length and UTF-8 bytes.
            /// </summary>
            private string _name = string.Empty;
            [ProtoMember(3, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
            public string name
            {
                get
                {
                    return this._name;
                }
                set
                {
                    this._name = value;
                }
            }
            private int _money;
            /// <summary>
            /// money is a 32-bit int here while the parent's profit is long, so a per-row amount
            /// beyond the int range cannot be held in this field.
            /// </summary>
            [ProtoMember(4, IsRequired=false, Name="money", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int money
            {
                get
                {
                    return this._money;
                }
                set
                {
                    this._money = value;
                }
            }
            private IExtension extensionObject;
            /// <summary>
            /// Same lazy extension lookup as the parent, but with its own store, so unknown fields
            /// inside a row stay with that row.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    /// <summary>
    /// Three independent 64-bit counters with no list or child message. Any of them at 0 is
    /// omitted, so a message whose three values are all 0 encodes to an empty payload unless
    /// extension data is present.
    /// </summary>
    [Serializable, ProtoContract(Name="CampProfitUpdate")]
    public class CampProfitUpdate : IExtensible
    {
        private long _profit1;
        [ProtoMember(1, IsRequired=false, Name="profit1", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long profit1
        {
            get
            {
                return this._profit1;
            }
            set
            {
                this._profit1 = value;
            }
        }
        /// <summary>
        /// profit2 mirrors profit1 on tag 2. Only the tag number distinguishes the two on the wire,
        /// so swapping the numbers would swap the values for any peer using the old numbering.
        /// </summary>
        private long _profit2;
        [ProtoMember(2, IsRequired=false, Name="profit2", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long profit2
        {
            get
            {
                return this._profit2;
            }
            set
            {
                this._profit2 = value;
            }
        }
        private long _taxSum;
        /// <summary>
        /// taxSum is stored as its own field and is not derived from profit1 or profit2 here; no
        /// setter adjusts one value when another changes.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="taxSum", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long taxSum
        {
            get
            {
                return this._taxSum;
            }
            set
            {
                this._taxSum = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Carries only campid. A campid of 0 produces an empty payload, which decodes back to a
    /// CampProfitEnd with campid 0.
    /// </summary>
    [Serializable, ProtoContract(Name="CampProfitEnd")]
    public class CampProfitEnd : IExtensible
    {
        private int _campid;
        [ProtoMember(1, IsRequired=false, Name="campid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int campid
        {
            get
            {
                return this._campid;
            }
            set
            {
                this._campid = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Three int counters on tags 1 to 3, each with a one-byte key plus a varint. For example,
    /// sysUnread 3 with the other two at 0 encodes to just two bytes, 0x08 0x03.
    /// </summary>
    [Serializable, ProtoContract(Name="MailUpdate")]
    public class MailUpdate : IExtensible
    {
        private int _sysUnread;
        [ProtoMember(1, IsRequired=false, Name="sysUnread", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int sysUnread
        {
            get
            {
                return this._sysUnread;
            }
            set
            {
                this._sysUnread = value;
            }
        }
        private int _roleUnread;
        [ProtoMember(2, IsRequired=false, Name="roleUnread", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int roleUnread
        {
            get
            {
                return this._roleUnread;
            }
            set
            {
                this._roleUnread = value;
            }
        }
        private int _accessory;
        /// <summary>
        /// accessory is an int count like the two unread counters, not a list; the type gives it no
        /// range beyond what int allows.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="accessory", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int accessory
        {
            get
            {
                return this._accessory;
            }
            set
            {
                this._accessory = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// One page of mail summaries: mailList holds MailData rows and pagenum/pagecount describe the
    /// page. As with the ranking message, the counts are not checked against the list length.
    /// </summary>
    [Serializable, ProtoContract(Name="OpenMail")]
    public class OpenMail : IExtensible
    {
        /// <summary>
        /// Get-only and never null, even when a decoded page held no mail; an empty list and a
        /// missing field 1 are the same on the wire.
        /// </summary>
        private readonly List<MailData> _mailList = new List<MailData>();
        [ProtoMember(1, Name="mailList", DataFormat=DataFormat.Default)]
        public List<MailData> mailList
        {
            get
            {
                return this._mailList;
            }
        }
        private int _pagenum;
        [ProtoMember(2, IsRequired=false, Name="pagenum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int pagenum
        {
            get
            {
                return this._pagenum;
            }
            set
            {
                this._pagenum = value;
            }
        }
        private int _pagecount;
        [ProtoMember(3, IsRequired=false, Name="pagecount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int pagecount
        {
            get
            {
                return this._pagecount;
            }
            set
            {
                this._pagecount = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        /// <summary>
        /// Its tag numbers skip 4 and jump from 7 to 16. Tags 1, 2, 3, 5, 6, 7, 16 and 17 use the
        /// same names and types as ReadMail's members, and decoding goes by number alone, so a
        /// renamed property still reads old data while a renumbered one does not.
        /// </summary>
        [Serializable, ProtoContract(Name="MailData")]
        public class MailData : IExtensible
        {
            private int _mailId;
            [ProtoMember(1, IsRequired=false, Name="mailId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int mailId
            {
                get
                {
                    return this._mailId;
                }
                set
                {
                    this._mailId = value;
                }
            }
            private string _sender = string.Empty;
            [ProtoMember(2, IsRequired=false, Name="sender", DataFormat=DataFormat.Default), DefaultValue("")]
            public string sender
            {
                get
                {
                    return this._sender;
                }
                set
                {
                    this._sender = value;
                }
            }
            private string _senderServer = string.Empty;
            [ProtoMember(3, IsRequired=false, Name="senderServer", DataFormat=DataFormat.Default), DefaultValue("")]
            public string senderServer
            {
                get
                {
                    return this._senderServer;
                }
                set
                {
                    this._senderServer = value;
                }
            }
            private long _createTime;
            /// <summary>
            /// 64-bit value defaulting to 0; an absent createTime and one sent as 0 decode
            /// identically, and the class does not fix its unit.
            /// </summary>
            [ProtoMember(5, IsRequired=false, Name="createTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
            public long createTime
            {
                get
                {
                    return this._createTime;
                }
                set
                {
                    this._createTime = value;
                }
            }
            private int _status;
            /// <summary>
            /// status and accessoryStatus are raw ints with no enum or range check, so any value
            /// the sender writes, including negatives, is stored as is.
            /// </summary>
            [ProtoMember(6, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int status
            {
                get
                {
                    return this._status;
                }
                set
                {
                    this._status = value;
                }
            }
            private int _accessoryStatus;
            [ProtoMember(7, IsRequired=false, Name="accessoryStatus", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int accessoryStatus
            {
                get
                {
                    return this._accessoryStatus;
                }
                set
                {
                    this._accessoryStatus = value;
                }
            }
            private int _doc;
            /// <summary>
            /// Tags 16 and above need a two-byte key, because (16&lt;&lt;3)|0 = 128 does not fit in
            /// the seven payload bits of one varint byte. Tags 1 to 15 keep one-byte keys.
            /// </summary>
            [ProtoMember(16, IsRequired=false, Name="doc", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int doc
            {
                get
                {
                    return this._doc;
                }
                set
                {
                    this._doc = value;
                }
            }
            private string _text = string.Empty;
            /// <summary>
            /// Tag 17 string key is (17&lt;&lt;3)|2 = 138, also two bytes; text defaults to an
            /// empty string and is omitted when empty.
            /// </summary>
            [ProtoMember(17, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
            public string text
            {
                get
                {
                    return this._text;
                }
                set
                {
                    this._text = value;
                }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    /// <summary>
    /// Carries mailId plus several amounts and three lists of updated entries. Here money, feiqian
    /// and tongbao are long, while ReadMail declares the same names as int, so the two messages do
    /// not share a width for them.
    /// </summary>
    [Serializable, ProtoContract(Name="DeleteMail")]
    public class DeleteMail : IExtensible
    {
        private int _mailId;
        [ProtoMember(1, IsRequired=false, Name="mailId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int mailId
        {
            get
            {
                return this._mailId;
            }
            set
            {
                this._mailId = value;
            }
        }
        private int _honor;
        /// <summary>
        /// honor and roleLevel are plain ints omitted at 0, so a receiver applying them cannot tell
        /// 'unchanged' from 'sent as 0'.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="honor", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int honor
        {
            get
            {
                return this._honor;
            }
            set
            {
                this._honor = value;
            }
        }
        private int _roleLevel;
        [ProtoMember(3, IsRequired=false, Name="roleLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int roleLevel
        {
            get
            {
                return this._roleLevel;
            }
            set
            {
                this._roleLevel = value;
            }
        }
        private long _money;
        [ProtoMember(4, IsRequired=false, Name="money", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long money
        {
            get
            {
                return this._money;
            }
            set
            {
                this._money = value;
            }
        }
        private long _feiqian;
        [ProtoMember(5, IsRequired=false, Name="feiqian", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long feiqian
        {
            get
            {
                return this._feiqian;
            }
            set
            {
                this._feiqian = value;
            }
        }
        private long _tongbao;
        [ProtoMember(6, IsRequired=false, Name="tongbao", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long tongbao
        {
            get
            {
                return this._tongbao;
            }
            set
            {
                this._tongbao = value;
            }
        }
        /// <summary>
        /// updateItem, updateShip and updateCaptain are get-only lists like the others. Each
        /// element is written as its own length-delimited record under its tag, so three items
        /// yield three field-7 records.
        /// </summary>
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
        [ProtoMember(7, Name="updateItem", DataFormat=DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get
            {
                return this._updateItem;
            }
        }
        private readonly List<UpdateShip> _updateShip = new List<UpdateShip>();
        [ProtoMember(8, Name="updateShip", DataFormat=DataFormat.Default)]
        public List<UpdateShip> updateShip
        {
            get
            {
                return this._updateShip;
            }
        }
        private readonly List<CaptainInfo> _updateCaptain = new List<CaptainInfo>();
        [ProtoMember(9, Name="updateCaptain", DataFormat=DataFormat.Default)]
        public List<CaptainInfo> updateCaptain
        {
            get
            {
                return this._updateCaptain;
            }
        }
        private int _snum;
        /// <summary>
        /// snum and snumTongbao are int, though the tongbao member above is long; each is omitted
        /// when 0.
        /// </summary>
        [ProtoMember(10, IsRequired=false, Name="snum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int snum
        {
            get
            {
                return this._snum;
            }
            set
            {
                this._snum = value;
            }
        }
        private int _snumTongbao;
        [ProtoMember(11, IsRequired=false, Name="snumTongbao", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int snumTongbao
        {
            get
            {
                return this._snumTongbao;
            }
            set
            {
                this._snumTongbao = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// One mail in full: the summary members shared with MailData, a block of int amounts, the item
    /// list on tag 15, two strings on tags 17 and 18, and an optional Param child on tag 19.
    /// </summary>
    [Serializable, ProtoContract(Name="ReadMail")]
    public class ReadMail : IExtensible
    {
        private int _mailId;
        [ProtoMember(1, IsRequired=false, Name="mailId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int mailId
        {
            get
            {
                return this._mailId;
            }
            set
            {
                this._mailId = value;
            }
        }
        private string _sender = string.Empty;
        [ProtoMember(2, IsRequired=false, Name="sender", DataFormat=DataFormat.Default), DefaultValue("")]
        public string sender
        {
            get
            {
                return this._sender;
            }
            set
            {
                this._sender = value;
            }
        }
        private string _senderServer = string.Empty;
        [ProtoMember(3, IsRequired=false, Name="senderServer", DataFormat=DataFormat.Default), DefaultValue("")]
        public string senderServer
        {
            get
            {
                return this._senderServer;
            }
            set
            {
                this._senderServer = value;
            }
        }
        private string _senderResid = string.Empty;
        /// <summary>
        /// Tag 4 is the one low tag that MailData does not declare. If MailData decodes a payload
        /// carrying it, the field lands in MailData's extension store instead of being dropped.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="senderResid", DataFormat=DataFormat.Default), DefaultValue("")]
        public string senderResid
        {
            get
            {
                return this._senderResid;
            }
            set
            {
                this._senderResid = value;
            }
        }
        private long _createTime;
        [ProtoMember(5, IsRequired=false, Name="createTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public long createTime
        {
            get
            {
                return this._createTime;
            }
            set
            {
                this._createTime = value;
            }
        }
        private int _status;
        [ProtoMember(6, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }
        private int _accessoryStatus;
        [ProtoMember(7, IsRequired=false, Name="accessoryStatus", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int accessoryStatus
        {
            get
            {
                return this._accessoryStatus;
            }
            set
            {
                this._accessoryStatus = value;
            }
        }
        private int _money;
        /// <summary>
        /// money, feiqian and tongbao are int here, so values outside the int range cannot be
        /// represented in this message even though DeleteMail carries them as long.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="money", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int money
        {
            get
            {
                return this._money;
            }
            set
            {
                this._money = value;
            }
        }
        private int _feiqian;
        [ProtoMember(9, IsRequired=false, Name="feiqian", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int feiqian
        {
            get
            {
                return this._feiqian;
            }
            set
            {
                this._feiqian = value;
            }
        }
        private int _tongbao;
        [ProtoMember(10, IsRequired=false, Name="tongbao", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int tongbao
        {
            get
            {
                return this._tongbao;
            }
            set
            {
                this._tongbao = value;
            }
        }
        private int _honor;
        [ProtoMember(11, IsRequired=false, Name="honor", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int honor
        {
            get
            {
                return this._honor;
            }
            set
            {
                this._honor = value;
            }
        }
        private int _shipExp;
        [ProtoMember(12, IsRequired=false, Name="shipExp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int shipExp
        {
            get
            {
                return this._shipExp;
            }
            set
            {
                this._shipExp = value;
            }
        }
        private int _captainExp;
        [ProtoMember(13, IsRequired=false, Name="captainExp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int captainExp
        {
            get
            {
                return this._captainExp;
            }
            set
            {
                this._captainExp = value;
            }
        }
        private int _sellNum;
        [ProtoMember(14, IsRequired=false, Name="sellNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int sellNum
        {
            get
            {
                return this._sellNum;
            }
            set
            {
                this._sellNum = value;
            }
        }
        private readonly List<UpdateItem> _item = new List<UpdateItem>();
        /// <summary>
        /// Tag 15 is the last tag with a one-byte key. Elements are UpdateItem, the same type
        /// DeleteMail uses in updateItem.
        /// </summary>
        [ProtoMember(15, Name="item", DataFormat=DataFormat.Default)]
        public List<UpdateItem> item
        {
            get
            {
                return this._item;
            }
        }
        private int _doc;
        [ProtoMember(16, IsRequired=false, Name="doc", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int doc
        {
            get
            {
                return this._doc;
            }
            set
            {
                this._doc = value;
            }
        }
        private string _text = string.Empty;
        [ProtoMember(17, IsRequired=false, Name="text", DataFormat=DataFormat.Default), DefaultValue("")]
        public string text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }
        private string _content = string.Empty;
        /// <summary>
        /// content sits on tag 18 next to text on 17. Both default to an empty string and are kept
        /// separate on decode purely by tag.
        /// </summary>
        [ProtoMember(18, IsRequired=false, Name="content", DataFormat=DataFormat.Default), DefaultValue("")]
        public string content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }
        /// <summary>
        /// Unlike the other members, this starts null, and DefaultValue(null) leaves a null param
        /// off the wire. A ReadMail decoded without tag 19 therefore has param null, and callers
        /// must check before reading its members.
        /// </summary>
        private Param _param = null;
        [ProtoMember(19, IsRequired=false, Name="param", DataFormat=DataFormat.Default), DefaultValue(null)]
        public Param param
        {
            get
            {
                return this._param;
            }
            set
            {
                this._param = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        /// <summary>
        /// Child message nested in ReadMail, with numbered int members (num to num4), an id, a
        /// time, a role name and three lists. The class assigns these members no meaning beyond
        /// their names and tags.
        /// </summary>
        [Serializable, ProtoContract(Name="Param")]
        public class Param : IExtensible
        {
            private int _campid;
            [ProtoMember(1, IsRequired=false, Name="campid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int campid
            {
                get
                {
                    return this._campid;
                }
                set
                {
                    this._campid = value;
                }
            }
            private int _num;
            [ProtoMember(2, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int num
            {
                get
                {
                    return this._num;
                }
                set
                {
                    this._num = value;
                }
            }
            private int _num2;
            [ProtoMember(3, IsRequired=false, Name="num2", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int num2
            {
                get
                {
                    return this._num2;
                }
                set
                {
                    this._num2 = value;
                }
            }
            private readonly List<SIdNumNum> _ext = new List<SIdNumNum>();
            /// <summary>
            /// List of SIdNumNum entries on tag 4. Like every list here it is never null, even
            /// after decoding a Param that lacked the field.
            /// </summary>
            [ProtoMember(4, Name="ext", DataFormat=DataFormat.Default)]
            public List<SIdNumNum> ext
            {
                get
                {
                    return this._ext;
                }
            }
            private string _rolename = string.Empty;
            [ProtoMember(5, IsRequired=false, Name="rolename", DataFormat=DataFormat.Default), DefaultValue("")]
            public string rolename
            {
                get
                {
                    return this._rolename;
                }
                set
                {
                    this._rolename = value;
                }
            }
            private readonly List<IdNum> _goodslist = new List<IdNum>();
            /// <summary>
            /// goodslist and itemlist share the element type IdNum but use separate tags 6 and 7,
            /// so their entries never mix on decode.
            /// </summary>
            [ProtoMember(6, Name="goodslist", DataFormat=DataFormat.Default)]
            public List<IdNum> goodslist
            {
                get
                {
                    return this._goodslist;
                }
            }
            private readonly List<IdNum> _itemlist = new List<IdNum>();
            [ProtoMember(7, Name="itemlist", DataFormat=DataFormat.Default)]
            public List<IdNum> itemlist
            {
                get
                {
                    return this._itemlist;
                }
            }
            private long _time;
            /// <summary>
            /// time is 64-bit and, like createTime, reads as 0 both when sent as 0 and when absent.
            /// </summary>
            [ProtoMember(8, IsRequired=false, Name="time", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
            public long time
            {
                get
                {
                    return this._time;
                }
                set
                {
                    this._time = value;
                }
            }
            private int _id;
            [ProtoMember(9, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int id
            {
                get
                {
                    return this._id;
                }
                set
                {
                    this._id = value;
                }
            }
            private int _num3;
            /// <summary>
            /// num3 and num4 take tags 10 and 11 after id on tag 9, so tag order does not follow
            /// the numbering in the member names.
            /// </summary>
            [ProtoMember(10, IsRequired=false, Name="num3", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int num3
            {
                get
                {
                    return this._num3;
                }
                set
                {
                    this._num3 = value;
                }
            }
            private int _num4;
            [ProtoMember(11, IsRequired=false, Name="num4", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
            public int num4
            {
                get
                {
                    return this._num4;
                }
                set
                {
                    this._num4 = value;
                }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    /// <summary>
    /// Declares no members, so a fresh instance encodes to an empty payload. Any fields it receives
    /// go to the extension store and are written back out on the next encode.
    /// </summary>
    [Serializable, ProtoContract(Name="WriteMail")]
    public class WriteMail : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
