/*
 * Serializes a CppMsg.CppMsgUserInfo into protocol buffer wire format through a static Write
 * method on a protobuf-net TypeModel subclass. The method first rejects any object whose runtime
 * type is not exactly CppMsgUserInfo. It then walks the scalar fields in ascending tag order from
 * 1 to 76, writing a header and a varint for each non-zero field. Tag 77 is a repeated byte-array
 * field and tag 78 follows it, with any extension data the object carries appended last. All bytes
 * go straight into the caller's ProtoWriter, which this code writes to but never flushes or
 * closes.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// obj must not be null, because its type is read at once with GetType, which throws
	/// NullReferenceException on a null reference. Nothing is returned; bytes are appended to dest
	/// field by field, so an exception partway through leaves the earlier fields already written.
	/// </summary>
	private static void Write(CppMsg.CppMsgUserInfo obj, global::ProtoBuf.ProtoWriter dest)
	{
		// This compares types exactly rather than using an is-check, so an instance of a class
		// derived from CppMsgUserInfo fails here. ThrowUnexpectedSubtype is then called with the
		// expected and actual types, since this method writes only the fields declared on
		// CppMsgUserInfo.
		if(obj.GetType() != typeof(CppMsg.CppMsgUserInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgUserInfo), obj.GetType());
		// Every scalar follows the same pattern: a zero value is skipped and costs no bytes, and a
		// non-zero value gets a header and then a varint. The header is the varint of (tag << 3) |
		// wire type, with Variant being 0, so tag 1 gives (1 << 3) | 0 = 8, one byte. A dwLookFace
		// of 300 then adds 0xAC 0x02, making three bytes for the whole field.
		if(obj.dwLookFace != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwLookFace, dest); }
		if(obj.usHair != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usHair, dest); }
		// cLength goes through WriteInt32, so it is treated as signed, as are the fields at tags
		// 4, 8, 10, 23, 51 and 60. With plain varint encoding a negative Int32 is sign-extended to
		// 64 bits, so a cLength of -1 takes ten value bytes. A positive value costs the same as an
		// unsigned one.
		if(obj.cLength != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(obj.cLength, dest); }
		if(obj.cFat != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(obj.cFat, dest); }
		if(obj.dwMoney != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwMoney, dest); }
		if(obj.dwEmoney != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwEmoney, dest); }
		// nExp goes through WriteUInt64, so values above the 32-bit range are kept. A UInt64
		// varint spends one byte per seven bits of the value, up to ten bytes for the largest
		// values.
		if(obj.nExp != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.nExp, dest); }
		// dwTutorExp sits among unsigned fields but is written with WriteInt32, so the ten-byte
		// rule for negative values applies to it too.
		if(obj.dwTutorExp != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(obj.dwTutorExp, dest); }
		if(obj.dwMercenaryExp != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwMercenaryExp, dest); }
		if(obj.nPotential != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(obj.nPotential, dest); }
		if(obj.usForce != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usForce, dest); }
		if(obj.usConstitution != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usConstitution, dest); }
		if(obj.usDexterity != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usDexterity, dest); }
		if(obj.usReduceSpeedRate != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usReduceSpeedRate, dest); }
		if(obj.usHealth != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usHealth, dest); }
		// From tag 16 onward the header needs two bytes: (16 << 3) | 0 = 128 encodes as 0x80 0x01,
		// while tag 15 just above gave 120, which still fits in one. Every field from here through
		// tag 78 therefore pays two header bytes.
		if(obj.usSoul != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usSoul, dest); }
		if(obj.usAdditionalPoint != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usAdditionalPoint, dest); }
		if(obj.usLife != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usLife, dest); }
		if(obj.usMaxLife != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usMaxLife, dest); }
		if(obj.usMana != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usMana, dest); }
		if(obj.dwSoulValue != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwSoulValue, dest); }
		if(obj.dwMaxSoulValue != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwMaxSoulValue, dest); }
		// sPk is signed. Its header takes two bytes at tag 23, so a negative value makes the field
		// twelve bytes long: two for the header and ten for the value.
		if(obj.sPk != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(obj.sPk, dest); }
		if(obj.ucLevel != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucLevel, dest); }
		if(obj.ucProfession != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucProfession, dest); }
		if(obj.ucNobility != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucNobility, dest); }
		if(obj.ucMetempsychosis != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucMetempsychosis, dest); }
		if(obj.ucAutoAllot != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucAutoAllot, dest); }
		if(obj.ucTutorLevel != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucTutorLevel, dest); }
		if(obj.ucMercenaryLevel != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucMercenaryLevel, dest); }
		if(obj.ucNobilityRank != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucNobilityRank, dest); }
		if(obj.usMaxEudemon != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usMaxEudemon, dest); }
		if(obj.dwExploit != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwExploit, dest); }
		if(obj.dwBonusPoints != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwBonusPoints, dest); }
		if(obj.ucEudBroodPackSize != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucEudBroodPackSize, dest); }
		if(obj.ucWingLevel != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucWingLevel, dest); }
		if(obj.ucEudemonPackSize != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucEudemonPackSize, dest); }
		if(obj.ucDemonLev != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucDemonLev, dest); }
		// u64DemonExp and the UInt64 fields at tags 43 to 48 are written like nExp. With the
		// two-byte header, a value using all 64 bits makes one such field twelve bytes long.
		if(obj.u64DemonExp != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.u64DemonExp, dest); }
		if(obj.dwDisableFlag != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwDisableFlag, dest); }
		if(obj.ucGodLevel != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucGodLevel, dest); }
		if(obj.ucDeification != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucDeification, dest); }
		if(obj.u64GodExp != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.u64GodExp, dest); }
		// The fields at tags 44 to 48 are each tested against zero on their own, so any mix of
		// them may be present or absent in the output.
		if(obj.u64IlluButterfly != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.u64IlluButterfly, dest); }
		if(obj.u64IlluFish != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.u64IlluFish, dest); }
		if(obj.u64IlluShell != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.u64IlluShell, dest); }
		if(obj.u64IlluHerbal != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.u64IlluHerbal, dest); }
		if(obj.u64IlluOre != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt64(obj.u64IlluOre, dest); }
		if(obj.dwVipLevel != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwVipLevel, dest); }
		if(obj.dwWood != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwWood, dest); }
		// nBusiness is written signed even though the fields around it are unsigned, so a negative
		// value costs ten value bytes here as well.
		if(obj.nBusiness != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(obj.nBusiness, dest); }
		if(obj.dwTokenEmoney != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwTokenEmoney, dest); }
		if(obj.dwTmoney != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwTmoney, dest); }
		if(obj.dwSocialClass != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwSocialClass, dest); }
		if(obj.dwCmoney != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwCmoney, dest); }
		if(obj.dwCmoneyLimit != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwCmoneyLimit, dest); }
		if(obj.idEudKernel != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.idEudKernel, dest); }
		if(obj.dwRefineryTimeEnd != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwRefineryTimeEnd, dest); }
		if(obj.idServer != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.idServer, dest); }
		// idCountry is signed while idServer just above it is unsigned, so a negative country
		// value is accepted here and sign-extended to ten bytes.
		if(obj.idCountry != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(obj.idCountry, dest); }
		if(obj.ucBoundaryLev != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucBoundaryLev, dest); }
		if(obj.dwBoundaryExp != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwBoundaryExp, dest); }
		if(obj.dwOfferPoint != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwOfferPoint, dest); }
		if(obj.ucRingLev != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucRingLev, dest); }
		if(obj.ucSpiriteCall != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucSpiriteCall, dest); }
		if(obj.ucOpenUserPackageSize != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucOpenUserPackageSize, dest); }
		if(obj.ucOpenTaskPackageNum != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucOpenTaskPackageNum, dest); }
		if(obj.ucOpenMaterialPackageNum != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.ucOpenMaterialPackageNum, dest); }
		if(obj.idSoulWeapon != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(69, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.idSoulWeapon, dest); }
		if(obj.idSoulEud != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.idSoulEud, dest); }
		if(obj.usRebirthSoulLev != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.usRebirthSoulLev, dest); }
		if(obj.dwEmblem != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwEmblem, dest); }
		if(obj.dwSoulWeaponDestoryTIme != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwSoulWeaponDestoryTIme, dest); }
		if(obj.dwTalentCoin != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(74, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwTalentCoin, dest); }
		if(obj.dwEudCoin != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(75, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwEudCoin, dest); }
		if(obj.dwEquipCoin != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(76, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.dwEquipCoin, dest); }
		// Tag 77 is a repeated bytes field. A null collection writes nothing, and so does an empty
		// one. Otherwise each array gets its own header with wire type String (length-delimited,
		// 2), then its length as a varint, then its raw bytes. The header is (77 << 3) | 2 = 618,
		// encoded as 0xEA 0x04, so a three-byte array costs 2 + 1 + 3 = 6 bytes. Arrays are
		// written in enumeration order, duplicates are written once each, and no per-element check
		// is made.
		if(obj.szBufss != null) { foreach(byte [] expanded97 in obj.szBufss) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(77, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteBytes(expanded97, dest); } }
		// id is written after the repeated field under tag 78, the highest tag, which keeps the
		// output in ascending tag order. Zero is skipped like the other scalars, and the header is
		// 624, encoded as 0xF0 0x04.
		if(obj.id != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(78, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(obj.id, dest); }
		// This appends the extension data obj holds, meaning fields kept from an earlier read that
		// the type has no member for, so a read-then-write round trip keeps them. As the final
		// step it puts those bytes after tag 78 and ends the message; nothing in this method marks
		// the end of the message.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
