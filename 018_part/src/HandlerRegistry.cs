/*
 * Holds four unrelated internal types. HmacCalculator computes an HMAC over a Digest: the key is
 * padded to one block and combined with the inner and outer pad bytes, and the resulting states
 * are kept so that each Finish can be followed by another message under the same key. Its calls
 * must run in order: Initialize with a key, then any number of Update calls, then Finish.
 * HandlerRegistry declares a delegate type, 205 static slots for it and a one-flag struct.
 * CacheItemBase is a plain holder of per-item fields, and VolatileTransfer copies values through
 * volatile static fields and clears arrays.
 */
using System;
using System.Runtime.CompilerServices;
internal sealed partial class HandlerRegistry
{
    /// <summary>
    /// Signature shared by every cached slot below: a handler receives the registry instance and a
    /// ValueBase value, and returns nothing.
    /// </summary>
    private delegate void CachedDelegate(HandlerRegistry registry, ValueBase value);
    /// <summary>
    /// Static holder of 205 delegate slots, Handler1 to Handler205. Being static, the slots are
    /// shared by every HandlerRegistry instance rather than stored per object.
    /// </summary>
    private static class DelegateCache
    {
        /// <summary>
        /// Like every other slot, this field starts as null, and nothing in this class assigns it.
        /// A caller must check for null or assign the slot before invoking it.
        /// </summary>
        public static HandlerRegistry.CachedDelegate Handler1;
        public static HandlerRegistry.CachedDelegate Handler2;
        public static HandlerRegistry.CachedDelegate Handler3;
        public static HandlerRegistry.CachedDelegate Handler4;
        public static HandlerRegistry.CachedDelegate Handler5;
        public static HandlerRegistry.CachedDelegate Handler6;
        public static HandlerRegistry.CachedDelegate Handler7;
        public static HandlerRegistry.CachedDelegate Handler8;
        public static HandlerRegistry.CachedDelegate Handler9;
        public static HandlerRegistry.CachedDelegate Handler10;
        public static HandlerRegistry.CachedDelegate Handler11;
        public static HandlerRegistry.CachedDelegate Handler12;
        public static HandlerRegistry.CachedDelegate Handler13;
        public static HandlerRegistry.CachedDelegate Handler14;
        public static HandlerRegistry.CachedDelegate Handler15;
        public static HandlerRegistry.CachedDelegate Handler16;
        public static HandlerRegistry.CachedDelegate Handler17;
        public static HandlerRegistry.CachedDelegate Handler18;
        public static HandlerRegistry.CachedDelegate Handler19;
        public static HandlerRegistry.CachedDelegate Handler20;
        public static HandlerRegistry.CachedDelegate Handler21;
        public static HandlerRegistry.CachedDelegate Handler22;
        public static HandlerRegistry.CachedDelegate Handler23;
        public static HandlerRegistry.CachedDelegate Handler24;
        public static HandlerRegistry.CachedDelegate Handler25;
        public static HandlerRegistry.CachedDelegate Handler26;
        public static HandlerRegistry.CachedDelegate Handler27;
        public static HandlerRegistry.CachedDelegate Handler28;
        public static HandlerRegistry.CachedDelegate Handler29;
        public static HandlerRegistry.CachedDelegate Handler30;
        public static HandlerRegistry.CachedDelegate Handler31;
        public static HandlerRegistry.CachedDelegate Handler32;
        public static HandlerRegistry.CachedDelegate Handler33;
        public static HandlerRegistry.CachedDelegate Handler34;
        public static HandlerRegistry.CachedDelegate Handler35;
        public static HandlerRegistry.CachedDelegate Handler36;
        public static HandlerRegistry.CachedDelegate Handler37;
        public static HandlerRegistry.CachedDelegate Handler38;
        public static HandlerRegistry.CachedDelegate Handler39;
        public static HandlerRegistry.CachedDelegate Handler40;
        public static HandlerRegistry.CachedDelegate Handler41;
        public static HandlerRegistry.CachedDelegate Handler42;
        public static HandlerRegistry.CachedDelegate Handler43;
        public static HandlerRegistry.CachedDelegate Handler44;
        public static HandlerRegistry.CachedDelegate Handler45;
        public static HandlerRegistry.CachedDelegate Handler46;
        public static HandlerRegistry.CachedDelegate Handler47;
        public static HandlerRegistry.CachedDelegate Handler48;
        public static HandlerRegistry.CachedDelegate Handler49;
        public static HandlerRegistry.CachedDelegate Handler50;
        public static HandlerRegistry.CachedDelegate Handler51;
        public static HandlerRegistry.CachedDelegate Handler52;
        public static HandlerRegistry.CachedDelegate Handler53;
        public static HandlerRegistry.CachedDelegate Handler54;
        public static HandlerRegistry.CachedDelegate Handler55;
        public static HandlerRegistry.CachedDelegate Handler56;
        public static HandlerRegistry.CachedDelegate Handler57;
        public static HandlerRegistry.CachedDelegate Handler58;
        public static HandlerRegistry.CachedDelegate Handler59;
        public static HandlerRegistry.CachedDelegate Handler60;
        public static HandlerRegistry.CachedDelegate Handler61;
        public static HandlerRegistry.CachedDelegate Handler62;
        public static HandlerRegistry.CachedDelegate Handler63;
        public static HandlerRegistry.CachedDelegate Handler64;
        public static HandlerRegistry.CachedDelegate Handler65;
        public static HandlerRegistry.CachedDelegate Handler66;
        public static HandlerRegistry.CachedDelegate Handler67;
        public static HandlerRegistry.CachedDelegate Handler68;
        public static HandlerRegistry.CachedDelegate Handler69;
        public static HandlerRegistry.CachedDelegate Handler70;
        public static HandlerRegistry.CachedDelegate Handler71;
        public static HandlerRegistry.CachedDelegate Handler72;
        public static HandlerRegistry.CachedDelegate Handler73;
        public static HandlerRegistry.CachedDelegate Handler74;
        public static HandlerRegistry.CachedDelegate Handler75;
        public static HandlerRegistry.CachedDelegate Handler76;
        public static HandlerRegistry.CachedDelegate Handler77;
        public static HandlerRegistry.CachedDelegate Handler78;
        public static HandlerRegistry.CachedDelegate Handler79;
        public static HandlerRegistry.CachedDelegate Handler80;
        public static HandlerRegistry.CachedDelegate Handler81;
        public static HandlerRegistry.CachedDelegate Handler82;
        public static HandlerRegistry.CachedDelegate Handler83;
        public static HandlerRegistry.CachedDelegate Handler84;
        public static HandlerRegistry.CachedDelegate Handler85;
        public static HandlerRegistry.CachedDelegate Handler86;
        public static HandlerRegistry.CachedDelegate Handler87;
        public static HandlerRegistry.CachedDelegate Handler88;
        public static HandlerRegistry.CachedDelegate Handler89;
        public static HandlerRegistry.CachedDelegate Handler90;
        public static HandlerRegistry.CachedDelegate Handler91;
        public static HandlerRegistry.CachedDelegate Handler92;
        public static HandlerRegistry.CachedDelegate Handler93;
        public static HandlerRegistry.CachedDelegate Handler94;
        public static HandlerRegistry.CachedDelegate Handler95;
        public static HandlerRegistry.CachedDelegate Handler96;
        public static HandlerRegistry.CachedDelegate Handler97;
        public static HandlerRegistry.CachedDelegate Handler98;
        public static HandlerRegistry.CachedDelegate Handler99;
        public static HandlerRegistry.CachedDelegate Handler100;
        public static HandlerRegistry.CachedDelegate Handler101;
        public static HandlerRegistry.CachedDelegate Handler102;
        public static HandlerRegistry.CachedDelegate Handler103;
        public static HandlerRegistry.CachedDelegate Handler104;
        public static HandlerRegistry.CachedDelegate Handler105;
        public static HandlerRegistry.CachedDelegate Handler106;
        public static HandlerRegistry.CachedDelegate Handler107;
        public static HandlerRegistry.CachedDelegate Handler108;
        public static HandlerRegistry.CachedDelegate Handler109;
        public static HandlerRegistry.CachedDelegate Handler110;
        public static HandlerRegistry.CachedDelegate Handler111;
        public static HandlerRegistry.CachedDelegate Handler112;
        public static HandlerRegistry.CachedDelegate Handler113;
        public static HandlerRegistry.CachedDelegate Handler114;
        public static HandlerRegistry.CachedDelegate Handler115;
        public static HandlerRegistry.CachedDelegate Handler116;
        public static HandlerRegistry.CachedDelegate Handler117;
        public static HandlerRegistry.CachedDelegate Handler118;
        public static HandlerRegistry.CachedDelegate Handler119;
        public static HandlerRegistry.CachedDelegate Handler120;
        public static HandlerRegistry.CachedDelegate Handler121;
        public static HandlerRegistry.CachedDelegate Handler122;
        public static HandlerRegistry.CachedDelegate Handler123;
        public static HandlerRegistry.CachedDelegate Handler124;
        public static HandlerRegistry.CachedDelegate Handler125;
        public static HandlerRegistry.CachedDelegate Handler126;
        public static HandlerRegistry.CachedDelegate Handler127;
        public static HandlerRegistry.CachedDelegate Handler128;
        public static HandlerRegistry.CachedDelegate Handler129;
        public static HandlerRegistry.CachedDelegate Handler130;
        public static HandlerRegistry.CachedDelegate Handler131;
        public static HandlerRegistry.CachedDelegate Handler132;
        public static HandlerRegistry.CachedDelegate Handler133;
        public static HandlerRegistry.CachedDelegate Handler134;
        public static HandlerRegistry.CachedDelegate Handler135;
        public static HandlerRegistry.CachedDelegate Handler136;
        public static HandlerRegistry.CachedDelegate Handler137;
        public static HandlerRegistry.CachedDelegate Handler138;
        public static HandlerRegistry.CachedDelegate Handler139;
        public static HandlerRegistry.CachedDelegate Handler140;
        public static HandlerRegistry.CachedDelegate Handler141;
        public static HandlerRegistry.CachedDelegate Handler142;
        public static HandlerRegistry.CachedDelegate Handler143;
        public static HandlerRegistry.CachedDelegate Handler144;
        public static HandlerRegistry.CachedDelegate Handler145;
        public static HandlerRegistry.CachedDelegate Handler146;
        public static HandlerRegistry.CachedDelegate Handler147;
        public static HandlerRegistry.CachedDelegate Handler148;
        public static HandlerRegistry.CachedDelegate Handler149;
        public static HandlerRegistry.CachedDelegate Handler150;
        public static HandlerRegistry.CachedDelegate Handler151;
        public static HandlerRegistry.CachedDelegate Handler152;
        public static HandlerRegistry.CachedDelegate Handler153;
        public static HandlerRegistry.CachedDelegate Handler154;
        public static HandlerRegistry.CachedDelegate Handler155;
        public static HandlerRegistry.CachedDelegate Handler156;
        public static HandlerRegistry.CachedDelegate Handler157;
        public static HandlerRegistry.CachedDelegate Handler158;
        public static HandlerRegistry.CachedDelegate Handler159;
        public static HandlerRegistry.CachedDelegate Handler160;
        public static HandlerRegistry.CachedDelegate Handler161;
        public static HandlerRegistry.CachedDelegate Handler162;
        public static HandlerRegistry.CachedDelegate Handler163;
        public static HandlerRegistry.CachedDelegate Handler164;
        public static HandlerRegistry.CachedDelegate Handler165;
        public static HandlerRegistry.CachedDelegate Handler166;
        public static HandlerRegistry.CachedDelegate Handler167;
        public static HandlerRegistry.CachedDelegate Handler168;
        public static HandlerRegistry.CachedDelegate Handler169;
        public static HandlerRegistry.CachedDelegate Handler170;
        public static HandlerRegistry.CachedDelegate Handler171;
        public static HandlerRegistry.CachedDelegate Handler172;
        public static HandlerRegistry.CachedDelegate Handler173;
        public static HandlerRegistry.CachedDelegate Handler174;
        public static HandlerRegistry.CachedDelegate Handler175;
        public static HandlerRegistry.CachedDelegate Handler176;
        public static HandlerRegistry.CachedDelegate Handler177;
        public static HandlerRegistry.CachedDelegate Handler178;
        public static HandlerRegistry.CachedDelegate Handler179;
        public static HandlerRegistry.CachedDelegate Handler180;
        public static HandlerRegistry.CachedDelegate Handler181;
        public static HandlerRegistry.CachedDelegate Handler182;
        public static HandlerRegistry.CachedDelegate Handler183;
        public static HandlerRegistry.CachedDelegate Handler184;
        public static HandlerRegistry.CachedDelegate Handler185;
        public static HandlerRegistry.CachedDelegate Handler186;
        public static HandlerRegistry.CachedDelegate Handler187;
        public static HandlerRegistry.CachedDelegate Handler188;
        public static HandlerRegistry.CachedDelegate Handler189;
        public static HandlerRegistry.CachedDelegate Handler190;
        public static HandlerRegistry.CachedDelegate Handler191;
        public static HandlerRegistry.CachedDelegate Handler192;
        public static HandlerRegistry.CachedDelegate Handler193;
        public static HandlerRegistry.CachedDelegate Handler194;
        public static HandlerRegistry.CachedDelegate Handler195;
        public static HandlerRegistry.CachedDelegate Handler196;
        public static HandlerRegistry.CachedDelegate Handler197;
        public static HandlerRegistry.CachedDelegate Handler198;
        public static HandlerRegistry.CachedDelegate Handler199;
        public static HandlerRegistry.CachedDelegate Handler200;
        public static HandlerRegistry.CachedDelegate Handler201;
        public static HandlerRegistry.CachedDelegate Handler202;
        public static HandlerRegistry.CachedDelegate Handler203;
        public static HandlerRegistry.CachedDelegate Handler204;
        public static HandlerRegistry.CachedDelegate Handler205;
    }
    /// <summary>
    /// Value type carrying a single flag, so a default CallbackState has IsSet false until code
    /// sets it.
    /// </summary>
    private struct CallbackState
    {
        public bool IsSet;
    }
}
/// <summary>
/// Mutable record of one cache item: a name, dirty and closed flags, an array of CachedPage, and an
/// index and count. Each accessor pair reads or writes one field directly, with no validation and
/// no side effects.
/// </summary>
internal sealed class CacheItemBase : ByteSource2
{
    private string name;
    private bool dirty;
    private bool closed;
    /// <summary>
    /// Starts as an empty array rather than null, so GetPages on a fresh item returns a zero-length
    /// array.
    /// </summary>
    private CachedPage[] pages = new CachedPage[0];
    /// <summary>
    /// Both index and count start at -1, which distinguishes a fresh item from one whose position
    /// was set to 0.
    /// </summary>
    private int index = -1;
    private int count = -1;
    /// <summary>
    /// Ignores all state and returns the constant 2 on every call, so repeated reads never advance
    /// or end.
    /// </summary>
    [SpecialName]
    public override byte GetNextByte()
    {
        return 2;
    }
    public CacheItemBase()
    {
    }
    public string GetName()
    {
        return this.name;
    }
    public void SetName(string value)
    {
        this.name = value;
    }
    public bool IsDirty()
    {
        return this.dirty;
    }
    public void SetDirty(bool value)
    {
        this.dirty = value;
    }
    public bool IsClosed()
    {
        return this.closed;
    }
    public void SetClosed(bool value)
    {
        this.closed = value;
    }
    public CachedPage[] GetPages()
    {
        return this.pages;
    }
    /// <summary>
    /// Stores the given reference as is, so null or an array still shared with the caller is
    /// accepted. Later changes to that array show through GetPages.
    /// </summary>
    public void SetPages(CachedPage[] value)
    {
        this.pages = value;
    }
    public int GetIndex()
    {
        return this.index;
    }
    /// <summary>
    /// Any int is accepted, including values outside the pages array, because neither setter checks
    /// against pages.Length.
    /// </summary>
    public void SetIndex(int value)
    {
        this.index = value;
    }
    public int GetCount()
    {
        return this.count;
    }
    public void SetCount(int value)
    {
        this.count = value;
    }
}
/// <summary>
/// HMAC built on one Digest instance. Its shape follows the HMAC standard: the key becomes one
/// zero-padded block, that block is XOR-ed with 0x36 for the inner pass and 0x5C for the outer
/// pass, and the outer digest runs over the inner result. It keeps no locks, so one instance serves
/// one thread at a time.
/// </summary>
internal sealed class HmacCalculator
{
    /// <summary>
    /// The single working digest. Update feeds it, and Finish reuses it for the outer pass before
    /// calling no with innerState at its end.
    /// </summary>
    private readonly Digest digest = new Digest();
    private readonly int digestSize;
    private readonly int blockSize;
    /// <summary>
    /// The objects returned by nn during Initialize. innerState is taken after the inner pad is
    /// fed, and outerState receives the outer pad block. Both stay null until Initialize runs.
    /// </summary>
    private Digest innerState;
    private Digest outerState;
    /// <summary>
    /// One block long. It holds the padded key, then the key XOR-ed with 0x36 after Initialize.
    /// </summary>
    private readonly byte[] inputPad;
    /// <summary>
    /// Holds blockSize plus digestSize bytes. The first block keeps the key XOR-ed with 0x5C, and
    /// the tail is scratch space where Finish places the inner result before the outer pass.
    /// </summary>
    private readonly byte[] outputBuffer;
    /// <summary>
    /// Sizes both buffers from the digest's reported values. Initialize relies on blockSize being
    /// at least digestSize; otherwise the clear of the unused key bytes gets a negative length and
    /// throws.
    /// </summary>
    public HmacCalculator()
    {
        this.digestSize = this.digest.nc();
        this.blockSize = this.digest.na();
        this.inputPad = new byte[this.blockSize];
        this.outputBuffer = new byte[this.blockSize + this.digestSize];
    }
    /// <summary>
    /// Must run before Update or Finish, because Finish uses outerState. A null key throws at
    /// key.Length. Calling it again rebuilds both stored states from the new key.
    /// </summary>
    public void Initialize(byte[] key)
    {
        // The digest is reset with ng first, so bytes fed before Initialize do not leak into the
        // key hash or the inner pad.
        this.digest.ng();
        int num = key.Length;
        // For a key longer than one block, the key is passed to my and then nf writes into
        // inputPad at offset 0. num becomes digestSize, so only that many leading bytes count as
        // key.
        if (num > this.blockSize)
        {
            this.digest.my(key, 0, num);
            this.digest.nf(this.inputPad, 0);
            num = this.digestSize;
        }
        else
        {
            // A key of blockSize bytes or fewer is copied as is. For example, a 20-byte key with a
            // 64-byte block fills bytes 0 to 19.
            Array.Copy(key, 0, this.inputPad, 0, num);
        }
        // Zeroes the rest of the block. With the 20-byte example this clears bytes 20 to 63, so no
        // bytes from an earlier key survive.
        Array.Clear(this.inputPad, num, this.blockSize - num);
        // Copies the padded key into outputBuffer before inputPad is XOR-ed, so both pads start
        // from the same block.
        Array.Copy(this.inputPad, 0, this.outputBuffer, 0, this.blockSize);
        // Applies the standard HMAC pad bytes: 54 (0x36) goes into inputPad and 92 (0x5C) into the
        // first block of outputBuffer.
        HmacCalculator.XorPad(this.inputPad, this.blockSize, 54);
        HmacCalculator.XorPad(this.outputBuffer, this.blockSize, 92);
        // The outer state is taken from nn and fed the outer pad block right away, before the
        // inner pad touches the working digest.
        this.outerState = this.digest.nn();
        this.outerState.my(this.outputBuffer, 0, this.blockSize);
        // The inner pad goes into the working digest, and only then is innerState captured.
        // Message bytes from Update therefore follow the inner pad.
        this.digest.my(this.inputPad, 0, this.inputPad.Length);
        this.innerState = this.digest.nn();
    }
    public int GetHashSize()
    {
        return this.digestSize;
    }
    /// <summary>
    /// Feeds message bytes straight into the working digest, which already holds the inner pad.
    /// Offset and length are passed through without checks.
    /// </summary>
    public void Update(byte[] input, int offset, int length)
    {
        this.digest.my(input, offset, length);
    }
    /// <summary>
    /// Returns the value of the final nf call, which writes at output[offset]. Output needs room
    /// for that many bytes from offset.
    /// </summary>
    public int Finish(byte[] output, int offset)
    {
        // The inner result goes into outputBuffer just after the outer pad block, so the two sit
        // side by side in one buffer.
        this.digest.nf(this.outputBuffer, this.blockSize);
        // The working digest takes the outerState prepared in Initialize, and the inner result
        // stored at blockSize is then fed on top of it.
        this.digest.no(this.outerState);
        this.digest.my(this.outputBuffer, this.blockSize, this.digest.nc());
        int result = this.digest.nf(output, offset);
        // Zeroes only the inner-result tail, leaving the outer pad block in place for the next
        // Finish.
        Array.Clear(this.outputBuffer, this.blockSize, this.digestSize);
        // Passing innerState to no returns the digest to the point right after the inner pad. The
        // next message under the same key can then start with Update, without another Initialize.
        this.digest.no(this.innerState);
        return result;
    }
    /// <summary>
    /// XORs the first length bytes of buffer with pad in place. Applying the same pad twice
    /// restores the original bytes.
    /// </summary>
    private static void XorPad(byte[] buffer, int length, byte pad)
    {
        for (int i = 0; i < length; i++)
        {
            buffer[i] ^= pad;
        }
    }
}
/// <summary>
/// Copies the volatile field source into a ref argument and then writes the result to the volatile
/// field sink. Each read and write is a volatile access, so it is neither cached nor reordered
/// away. It also wraps Array.Clear.
/// </summary>
internal static class VolatileTransfer
{
    /// <summary>
    /// Only read in this class, so each Transfer yields whatever other code last stored here.
    /// Otherwise that is the default 0.
    /// </summary>
    private static volatile int source;
    private static volatile int sink;
    /// <summary>
    /// The incoming value is ignored and overwritten. The cast keeps the low 8 bits of source, so
    /// 300 becomes 44, and sink then gets 44, not 300.
    /// </summary>
    public static void Transfer(ref byte value)
    {
        value = (byte)VolatileTransfer.source;
        VolatileTransfer.sink = value;
    }
    public static void Transfer(ref int value)
    {
        value = VolatileTransfer.source;
        VolatileTransfer.sink = value;
    }
    /// <summary>
    /// The int is sign-extended to long, so -1 stays -1. Casting back to int for sink is lossless,
    /// since the long came from an int.
    /// </summary>
    public static void Transfer(ref long value)
    {
        value = VolatileTransfer.source;
        VolatileTransfer.sink = (int)value;
    }
    /// <summary>
    /// The cast keeps the low 16 bits of source, so 65601 becomes 65.
    /// </summary>
    public static void Transfer(ref char value)
    {
        value = (char)VolatileTransfer.source;
        VolatileTransfer.sink = value;
    }
    public static void ClearRange(Array array, int index, int length)
    {
        Array.Clear(array, index, length);
    }
    /// <summary>
    /// Clears as many elements as the first dimension is long, starting at flat index 0. For a
    /// one-dimensional array this is the whole array; for a 3 by 4 array only the first 3 of 12
    /// elements are cleared. A null array throws at GetLength.
    /// </summary>
    public static void ClearAll(Array array)
    {
        VolatileTransfer.ClearRange(array, 0, array.GetLength(0));
    }
}
