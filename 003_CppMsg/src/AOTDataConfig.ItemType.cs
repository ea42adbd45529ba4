using System;

public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Writes one item definition record. Each numeric member is written as a varint under a fixed
/// field number (1 to 63), and the two description strings go last as 64 and 65. The numbers must
/// stay in step with the matching reader. Renumbering or reusing a number makes existing data
/// decode into the wrong members.
/// </summary>
private static void Write(DataConfig.ItemType obj,global::ProtoBuf.ProtoWriter writer)
{
// Only the exact DataConfig.ItemType is accepted. A derived instance throws here, before any byte
// is written, so the output never holds a partial record for an unexpected subtype.
if((object)((object)obj).GetType() != (object)typeof(DataConfig.ItemType)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ItemType), ((object)obj).GetType());
// Every numeric field is written even when it is zero, with no default-value suppression. For
// example, uID = 0 still costs two bytes: header 0x08 (field 1 << 3 | wire type 0) and value 0x00.
uint _s1 = (uint)(obj.uID);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s1, writer);
// Only null skips the field. An empty string is still written as header 0x12 plus length 0x00, so
// a reader can tell an empty name from a missing one.
string _s2 = (string)(obj.szName);
if(_s2 != null)
{
// The header must come right before its value. The wire type given here must match the following
// write, String for length-prefixed text and Variant for WriteUInt32.
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
// Written as a varint length prefix followed by the UTF-8 bytes.
global::ProtoBuf.ProtoWriter.WriteString(_s2, writer);
}
uint _s3 = (uint)(obj.ucRequiredProfession);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s3, writer);
uint _s4 = (uint)(obj.ucRequiredWeaponSkill);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s4, writer);
uint _s5 = (uint)(obj.ucRequiredLevel);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s5, writer);
uint _s6 = (uint)(obj.ucRequiredSex);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s6, writer);
uint _s7 = (uint)(obj.usRequiredForce);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s7, writer);
uint _s8 = (uint)(obj.usRequiredSpeed);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s8, writer);
uint _s9 = (uint)(obj.usRequiredHealth);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s9, writer);
uint _s10 = (uint)(obj.usRequiredSoul);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s10, writer);
uint _s11 = (uint)(obj.ucMonopoly);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s11, writer);
uint _s12 = (uint)(obj.usWeight);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s12, writer);
uint _s13 = (uint)(obj.uPrice);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s13, writer);
uint _s14 = (uint)(obj.uLuck);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)14, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s14, writer);
uint _s15 = (uint)(obj.dwMaxAttack);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)15, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s15, writer);
uint _s16 = (uint)(obj.dwMinAttack);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)16, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s16, writer);
// From field 16 onward each header takes two bytes, because 16 << 3 = 128 no longer fits in one
// varint byte. Fields 1 to 15 use one-byte headers.
uint _s17 = (uint)(obj.dwDefense);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)17, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s17, writer);
uint _s18 = (uint)(obj.usDexterity);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)18, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s18, writer);
uint _s19 = (uint)(obj.usDodge);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)19, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s19, writer);
// A negative signed value is reinterpreted bit for bit by the uint cast. For example, -1 becomes
// 4294967295 and takes five varint bytes. A reader must cast it back to the signed type to recover
// -1.
uint _s20 = (uint)(obj.sLife);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)20, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s20, writer);
// The same signed-to-unsigned cast applies here, so negative mana round-trips only if the reader
// casts back.
uint _s21 = (uint)(obj.sMana);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)21, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s21, writer);
uint _s22 = (uint)(obj.usAmount);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)22, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s22, writer);
uint _s23 = (uint)(obj.usAmountLimit);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)23, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s23, writer);
uint _s24 = (uint)(obj.ucStatus);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)24, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s24, writer);
uint _s25 = (uint)(obj.ucGem1);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)25, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s25, writer);
uint _s26 = (uint)(obj.ucGem2);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)26, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s26, writer);
uint _s27 = (uint)(obj.ucMagic1);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)27, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s27, writer);
uint _s28 = (uint)(obj.ucMagic2);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)28, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s28, writer);
uint _s29 = (uint)(obj.ucMagic3);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)29, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s29, writer);
uint _s30 = (uint)(obj.dwMagicAttack);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)30, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s30, writer);
uint _s31 = (uint)(obj.dwMagicDefence);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)31, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s31, writer);
uint _s32 = (uint)(obj.usRange);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)32, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s32, writer);
uint _s33 = (uint)(obj.usAttackSpeed);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)33, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s33, writer);
// The same signed-to-unsigned cast applies. Negative values are written as large five-byte
// varints.
uint _s34 = (uint)(obj.nHitarte);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)34, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s34, writer);
uint _s35 = (uint)(obj.usTarget);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)35, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s35, writer);
uint _s36 = (uint)(obj.uEPrice);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)36, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s36, writer);
uint _s37 = (uint)(obj.Official1);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)37, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s37, writer);
uint _s38 = (uint)(obj.Official2);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)38, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s38, writer);
uint _s39 = (uint)(obj.Official3);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)39, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s39, writer);
uint _s40 = (uint)(obj.Official4);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)40, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s40, writer);
uint _s41 = (uint)(obj.Official5);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)41, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s41, writer);
uint _s42 = (uint)(obj.Official6);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)42, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s42, writer);
uint _s43 = (uint)(obj.Official7);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)43, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s43, writer);
uint _s44 = (uint)(obj.Official8);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)44, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s44, writer);
uint _s45 = (uint)(obj.Official9);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)45, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s45, writer);
uint _s46 = (uint)(obj.Official10);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)46, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s46, writer);
uint _s47 = (uint)(obj.Official11);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)47, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s47, writer);
uint _s48 = (uint)(obj.Official12);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)48, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s48, writer);
uint _s49 = (uint)(obj.Official13);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)49, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s49, writer);
uint _s50 = (uint)(obj.dwSoulValue);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)50, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s50, writer);
// The same signed-to-unsigned cast applies. A negative value is written as a five-byte varint.
uint _s51 = (uint)(obj.nReqGod);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)51, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s51, writer);
uint _s52 = (uint)(obj.ucRequiredGodLevel);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)52, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s52, writer);
uint _s53 = (uint)(obj.dwCanBeOffer);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)53, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s53, writer);
uint _s54 = (uint)(obj.usDemon);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)54, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s54, writer);
uint _s55 = (uint)(obj.dwTimePrice);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)55, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s55, writer);
uint _s56 = (uint)(obj.dwFlagBit);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)56, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s56, writer);
uint _s57 = (uint)(obj.dwGrowthSec);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)57, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s57, writer);
uint _s58 = (uint)(obj.dwSacrificePoint);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)58, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s58, writer);
uint _s59 = (uint)(obj.ucEquipType);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)59, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s59, writer);
uint _s60 = (uint)(obj.ucBagType);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)60, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s60, writer);
uint _s61 = (uint)(obj.bCanCompose);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)61, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s61, writer);
uint _s62 = (uint)(obj.uCallupID);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)62, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s62, writer);
uint _s63 = (uint)(obj.uMagicType);
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)63, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s63, writer);
// A null description is omitted, and an empty one is written with length 0.
string _s64 = (string)(obj.szGetDesc);
if(_s64 != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)64, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(_s64, writer);
}
// The same null-only skip as the other text fields. An empty string is still emitted as field 65.
string _s65 = (string)(obj.szDesc);
if(_s65 != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)65, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(_s65, writer);
}
// Runs last, so any unknown fields kept from an earlier read are appended after all known fields
// and survive a round trip. The cast requires ItemType to implement IExtensible, or it throws
// InvalidCastException after the known fields have already been written.
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(obj), writer);
}
}
