/*
 * Serializes a DataConfig.ItemType into the protobuf wire format through protobuf-net's
 * ProtoWriter, as part of the AOTDataConfig type model. Write reads the item's members in turn and
 * emits a field header followed by each value, using fixed field numbers 1 through 65 in ascending
 * order. Integer members go out as varints and are written even when zero, while the three string
 * members are skipped when null. Extension data held by the object is appended last, after every
 * known field.
 */
using System;

public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{
/// <summary>
/// The field numbers here are the wire contract. The reading side must map each number to the same
/// member, and renumbering or reusing one would misread data already written. The caller owns the
/// writer and its output position, and this method only appends to it.
/// </summary>
private static void Write(DataConfig.ItemType obj,global::ProtoBuf.ProtoWriter writer)
{
// Only the exact ItemType is accepted. An instance of a derived type throws here before any byte
// is written, because this method knows only ItemType's own members and would otherwise silently
// drop the subclass's data.
if(obj.GetType() != (object)typeof(DataConfig.ItemType)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ItemType), obj.GetType());
// Each member is copied into a uint local before writing, so whatever its declared type is, it
// must convert implicitly to uint. If a member is changed to a signed or wider type, this line
// stops compiling rather than writing altered values.
uint _s1 = obj.uID;
// A header must come right before its value, since the value call encodes according to the wire
// type just declared. The header packs field number and wire type as (number << 3) | type, so
// field 1 as Variant is 8, which takes one byte.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
// Varints carry seven bits per byte, so 0 takes one byte, 300 takes two (0xAC 0x02) and the
// largest uint takes five. Zero is still written, so each of these fields costs at least two bytes
// on the wire.
global::ProtoBuf.ProtoWriter.WriteUInt32(_s1, writer);
string _s2 = obj.szName;
// A null name writes nothing, and a reader then sees the field as absent. A non-null string,
// including one of zero length, is always written with its length prefix.
if(_s2 != null)
{
// The String wire type is length-delimited: WriteString emits the UTF-8 byte count as a varint and
// then the bytes themselves.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(_s2, writer);
}
uint _s3 = obj.ucRequiredProfession;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s3, writer);
uint _s4 = obj.ucRequiredWeaponSkill;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s4, writer);
uint _s5 = obj.ucRequiredLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s5, writer);
uint _s6 = obj.ucRequiredSex;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s6, writer);
uint _s7 = obj.usRequiredForce;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s7, writer);
uint _s8 = obj.usRequiredSpeed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s8, writer);
uint _s9 = obj.usRequiredHealth;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s9, writer);
uint _s10 = obj.usRequiredSoul;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s10, writer);
uint _s11 = obj.ucMonopoly;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s11, writer);
uint _s12 = obj.usWeight;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s12, writer);
uint _s13 = obj.uPrice;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s13, writer);
uint _s14 = obj.uLuck;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s14, writer);
uint _s15 = obj.dwMaxAttack;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s15, writer);
// From field 16 on, the header no longer fits in one byte: 16 << 3 is 128, which needs a second
// varint byte. So every field from here to 65 spends two bytes on its header alone, on top of its
// value.
uint _s16 = obj.dwMinAttack;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s16, writer);
uint _s17 = obj.dwDefense;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s17, writer);
uint _s18 = obj.usDexterity;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s18, writer);
uint _s19 = obj.usDodge;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s19, writer);
uint _s20 = obj.sLife;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s20, writer);
uint _s21 = obj.sMana;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s21, writer);
uint _s22 = obj.usAmount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s22, writer);
uint _s23 = obj.usAmountLimit;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s23, writer);
uint _s24 = obj.ucStatus;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s24, writer);
uint _s25 = obj.ucGem1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s25, writer);
uint _s26 = obj.ucGem2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s26, writer);
uint _s27 = obj.ucMagic1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s27, writer);
uint _s28 = obj.ucMagic2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s28, writer);
uint _s29 = obj.ucMagic3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s29, writer);
uint _s30 = obj.dwMagicAttack;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s30, writer);
uint _s31 = obj.dwMagicDefence;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s31, writer);
uint _s32 = obj.usRange;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s32, writer);
uint _s33 = obj.usAttackSpeed;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s33, writer);
uint _s34 = obj.nHitarte;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s34, writer);
uint _s35 = obj.usTarget;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s35, writer);
uint _s36 = obj.uEPrice;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s36, writer);
// Official1 through Official13 take the consecutive numbers 37 to 49. A new member placed among
// them needs an unused number rather than a shift of the rest, since shifting would change what
// stored data decodes to.
uint _s37 = obj.Official1;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s37, writer);
uint _s38 = obj.Official2;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s38, writer);
uint _s39 = obj.Official3;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s39, writer);
uint _s40 = obj.Official4;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s40, writer);
uint _s41 = obj.Official5;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s41, writer);
uint _s42 = obj.Official6;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s42, writer);
uint _s43 = obj.Official7;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s43, writer);
uint _s44 = obj.Official8;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s44, writer);
uint _s45 = obj.Official9;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s45, writer);
uint _s46 = obj.Official10;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s46, writer);
uint _s47 = obj.Official11;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s47, writer);
uint _s48 = obj.Official12;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s48, writer);
uint _s49 = obj.Official13;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s49, writer);
uint _s50 = obj.dwSoulValue;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s50, writer);
uint _s51 = obj.nReqGod;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s51, writer);
uint _s52 = obj.ucRequiredGodLevel;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s52, writer);
uint _s53 = obj.dwCanBeOffer;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s53, writer);
uint _s54 = obj.usDemon;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s54, writer);
uint _s55 = obj.dwTimePrice;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s55, writer);
uint _s56 = obj.dwFlagBit;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s56, writer);
uint _s57 = obj.dwGrowthSec;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s57, writer);
uint _s58 = obj.dwSacrificePoint;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s58, writer);
uint _s59 = obj.ucEquipType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s59, writer);
uint _s60 = obj.ucBagType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s60, writer);
uint _s61 = obj.bCanCompose;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s61, writer);
uint _s62 = obj.uCallupID;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s62, writer);
uint _s63 = obj.uMagicType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteUInt32(_s63, writer);
// szGetDesc and szDesc follow the same null rule as szName: a null description is left out of the
// output entirely instead of being written as an empty value, so a reader cannot tell null from
// never set.
string _s64 = obj.szGetDesc;
if(_s64 != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(_s64, writer);
}
string _s65 = obj.szDesc;
if(_s65 != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.ProtoWriter.WriteString(_s65, writer);
}
// This call comes after the last known field. If the object carries extension data, such as
// unknown fields kept from an earlier read, its raw bytes are copied out after field 65. Otherwise
// nothing is added.
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
}
