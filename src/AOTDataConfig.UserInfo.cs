/*
 * Decodes a protobuf-net byte stream into a CppMsg.CppMsgUserInfo and encodes a DataConfig.Audio
 * back into protobuf fields, using hand-written per-type routines instead of reflection. The
 * reader loops over field headers and sends each field number to one switch case. Each case
 * creates the target object lazily, registers it with the reader, reads one value of a fixed wire
 * type and stores it in a single field. Field 77 is the only repeated one: it collects byte
 * arrays. Unknown field numbers are kept as extension data, and the writer emits that data again
 * after its seven known fields, so unrecognised content survives a read and write of the same
 * object.
 */
using System;
using System.Collections.Generic;

public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges the fields found in the stream into obj, or into a fresh instance when obj is null,
    /// and returns that instance. Only fields present in the stream are assigned, so a non-null obj
    /// passed in keeps its earlier values for every field the message leaves out. Each known field
    /// number maps to exactly one member of CppMsgUserInfo, and the read method chosen (UInt32,
    /// Int32, UInt64 or bytes) has to match the type of that member for the assignment to compile.
    /// </summary>
    private static global::CppMsg.CppMsgUserInfo Read(global::CppMsg.CppMsgUserInfo obj, global::ProtoBuf.ProtoReader reader)
    {
		// Scratch holder for the current field number. The reader itself keeps the matching wire
		// type, which the following Read call consumes.
		int num;
		// ReadFieldHeader returns the next field number, or zero at the end of this message's
		// data, and that zero ends the loop. Fields can arrive in any order, and each header is
		// handled exactly once per pass.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// Dispatch is by field number, not by position in the stream. When a scalar field
			// appears twice, the later value wins. For example, field 5 sent as 10 and then as 20
			// leaves dwMoney at 20, because each case assigns and does not accumulate.
			switch (num)
			{
			case 1:
				{
					// The first field in the stream could be any case, so every case repeats this
					// null check. Once one case has created the object, obj stays non-null and
					// later cases skip straight to reading.
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						// The chained assignment gives both locals the same new instance. It is
						// only a temporary name used for registration before obj takes it.
						global::CppMsg.CppMsgUserInfo result = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						// The new instance is registered with the reader before any value is
						// stored in it. This lets the reader's object tracking see the object that
						// is being filled.
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result;
					}
					// Each case reads exactly one value for the header just consumed. The outer
					// loop expects that payload to be fully read before it asks for the next
					// header.
					uint num2 = reader.ReadUInt32();
					// num2 is a scratch variable reused by every unsigned 32-bit case. Its value
					// never carries over from one case to the next.
					obj.dwLookFace = num2;
					break;
				}
			case 2:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result2 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result2;
					}
					uint num2 = reader.ReadUInt32();
					obj.usHair = num2;
					break;
				}
			case 3:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result3 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result3;
					}
					// This is the first signed read. Fields 3, 4, 8, 10, 23, 51 and 60 go through
					// ReadInt32 into int members. In protobuf, a negative int32 is sent
					// sign-extended as a ten-byte varint, so -1 on the wire comes back as -1 here.
					int num3 = reader.ReadInt32();
					obj.cLength = num3;
					break;
				}
			case 4:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result4 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result4;
					}
					int num3 = reader.ReadInt32();
					obj.cFat = num3;
					break;
				}
			case 5:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result5 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result5;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwMoney = num2;
					break;
				}
			case 6:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result6 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result6;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwEmoney = num2;
					break;
				}
			case 7:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result7 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result7;
					}
					// This is the first 64-bit read. Fields 7, 39 and 43 to 48 use ReadUInt64 into
					// ulong members, so a value such as 5,000,000,000, which is larger than
					// uint.MaxValue, is kept whole.
					ulong num4 = reader.ReadUInt64();
					obj.nExp = num4;
					break;
				}
			case 8:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result8 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result8;
					}
					int num3 = reader.ReadInt32();
					// Field 8 goes into an int member, while its neighbours are uint. Swapping
					// ReadInt32 for ReadUInt32 here would not compile without also changing the
					// member's type.
					obj.dwTutorExp = num3;
					break;
				}
			case 9:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result9 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result9;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwMercenaryExp = num2;
					break;
				}
			case 10:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result10 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result10;
					}
					int num3 = reader.ReadInt32();
					// Field 10 is another signed field. Its value is stored as read, with no
					// clamping, so negative values are possible.
					obj.nPotential = num3;
					break;
				}
			case 11:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result11 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result11;
					}
					uint num2 = reader.ReadUInt32();
					// The unsigned 32-bit reads store the full 0 to uint.MaxValue range. The
					// reader does no narrowing here, whatever the member name suggests.
					obj.usForce = num2;
					break;
				}
			case 12:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result12 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result12;
					}
					uint num2 = reader.ReadUInt32();
					obj.usConstitution = num2;
					break;
				}
			case 13:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result13 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result13;
					}
					uint num2 = reader.ReadUInt32();
					obj.usDexterity = num2;
					break;
				}
			case 14:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result14 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result14;
					}
					uint num2 = reader.ReadUInt32();
					obj.usReduceSpeedRate = num2;
					break;
				}
			case 15:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result15 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result15;
					}
					uint num2 = reader.ReadUInt32();
					obj.usHealth = num2;
					break;
				}
			case 16:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result16 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result16;
					}
					uint num2 = reader.ReadUInt32();
					obj.usSoul = num2;
					break;
				}
			case 17:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result17 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result17;
					}
					uint num2 = reader.ReadUInt32();
					obj.usAdditionalPoint = num2;
					break;
				}
			case 18:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result18 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result18;
					}
					uint num2 = reader.ReadUInt32();
					obj.usLife = num2;
					break;
				}
			case 19:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result19 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result19;
					}
					uint num2 = reader.ReadUInt32();
					obj.usMaxLife = num2;
					break;
				}
			case 20:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result20 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result20;
					}
					uint num2 = reader.ReadUInt32();
					obj.usMana = num2;
					break;
				}
			case 21:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result21 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result21;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwSoulValue = num2;
					break;
				}
			case 22:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result22 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result22;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwMaxSoulValue = num2;
					break;
				}
			case 23:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result23 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result23;
					}
					int num3 = reader.ReadInt32();
					// Field 23 is the only signed field in the block from 11 to 50 apart from
					// field 51. A negative value read here is stored unchanged.
					obj.sPk = num3;
					break;
				}
			case 24:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result24 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result24;
					}
					uint num2 = reader.ReadUInt32();
					// From field 24 onward the unsigned cases continue with the same pattern. Each
					// one writes a single member and never touches any other.
					obj.ucLevel = num2;
					break;
				}
			case 25:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result25 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result25;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucProfession = num2;
					break;
				}
			case 26:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result26 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result26;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucNobility = num2;
					break;
				}
			case 27:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result27 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result27;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucMetempsychosis = num2;
					break;
				}
			case 28:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result28 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result28;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucAutoAllot = num2;
					break;
				}
			case 29:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result29 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result29;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucTutorLevel = num2;
					break;
				}
			case 30:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result30 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result30;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucMercenaryLevel = num2;
					break;
				}
			case 31:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result31 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result31;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucNobilityRank = num2;
					break;
				}
			case 32:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result32 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result32;
					}
					uint num2 = reader.ReadUInt32();
					obj.usMaxEudemon = num2;
					break;
				}
			case 33:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result33 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result33;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwExploit = num2;
					break;
				}
			case 34:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result34 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result34;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwBonusPoints = num2;
					break;
				}
			case 35:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result35 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result35;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucEudBroodPackSize = num2;
					break;
				}
			case 36:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result36 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result36;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucWingLevel = num2;
					break;
				}
			case 37:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result37 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result37;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucEudemonPackSize = num2;
					break;
				}
			case 38:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result38 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result38;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucDemonLev = num2;
					break;
				}
			case 39:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result39 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result39;
					}
					ulong num4 = reader.ReadUInt64();
					// Field 39 breaks the run of 32-bit reads. It is read as a 64-bit varint and
					// must stay ulong on both the reader and the member.
					obj.u64DemonExp = num4;
					break;
				}
			case 40:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result40 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result40;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwDisableFlag = num2;
					break;
				}
			case 41:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result41 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result41;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucGodLevel = num2;
					break;
				}
			case 42:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result42 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result42;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucDeification = num2;
					break;
				}
			case 43:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result43 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result43;
					}
					ulong num4 = reader.ReadUInt64();
					// Fields 43 to 48 form a run of six consecutive 64-bit fields. Each is read
					// and assigned independently, so any subset of them can be missing from the
					// stream.
					obj.u64GodExp = num4;
					break;
				}
			case 44:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result44 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result44;
					}
					ulong num4 = reader.ReadUInt64();
					obj.u64IlluButterfly = num4;
					break;
				}
			case 45:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result45 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result45;
					}
					ulong num4 = reader.ReadUInt64();
					obj.u64IlluFish = num4;
					break;
				}
			case 46:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result46 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result46;
					}
					ulong num4 = reader.ReadUInt64();
					obj.u64IlluShell = num4;
					break;
				}
			case 47:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result47 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result47;
					}
					ulong num4 = reader.ReadUInt64();
					obj.u64IlluHerbal = num4;
					break;
				}
			case 48:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result48 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result48;
					}
					ulong num4 = reader.ReadUInt64();
					obj.u64IlluOre = num4;
					break;
				}
			case 49:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result49 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result49;
					}
					uint num2 = reader.ReadUInt32();
					// Field 49 returns to 32-bit unsigned reads, which continue up to field 76
					// except for the signed fields 51 and 60.
					obj.dwVipLevel = num2;
					break;
				}
			case 50:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result50 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result50;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwWood = num2;
					break;
				}
			case 51:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result51 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result51;
					}
					int num3 = reader.ReadInt32();
					// Field 51 is signed, like field 60 below. Both store negative values directly
					// into their int members.
					obj.nBusiness = num3;
					break;
				}
			case 52:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result52 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result52;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwTokenEmoney = num2;
					break;
				}
			case 53:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result53 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result53;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwTmoney = num2;
					break;
				}
			case 54:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result54 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result54;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwSocialClass = num2;
					break;
				}
			case 55:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result55 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result55;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwCmoney = num2;
					break;
				}
			case 56:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result56 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result56;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwCmoneyLimit = num2;
					break;
				}
			case 57:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result57 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result57;
					}
					uint num2 = reader.ReadUInt32();
					// The unsigned value is stored as received. Nothing here checks it against any
					// other field of the message.
					obj.idEudKernel = num2;
					break;
				}
			case 58:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result58 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result58;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwRefineryTimeEnd = num2;
					break;
				}
			case 59:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result59 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result59;
					}
					uint num2 = reader.ReadUInt32();
					obj.idServer = num2;
					break;
				}
			case 60:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result60 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result60;
					}
					int num3 = reader.ReadInt32();
					// Field 60 is the last signed field. It uses the int scratch variable num3,
					// which is shared with the other signed cases.
					obj.idCountry = num3;
					break;
				}
			case 61:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result61 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result61;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucBoundaryLev = num2;
					break;
				}
			case 62:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result62 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result62;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwBoundaryExp = num2;
					break;
				}
			case 63:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result63 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result63;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwOfferPoint = num2;
					break;
				}
			case 64:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result64 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result64;
					}
					uint num2 = reader.ReadUInt32();
					// The cases from 61 to 76 repeat the unsigned pattern. Adding a new field
					// means adding a new case with its own number and a read call of the right
					// type.
					obj.ucRingLev = num2;
					break;
				}
			case 65:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result65 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result65;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucSpiriteCall = num2;
					break;
				}
			case 66:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result66 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result66;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucOpenUserPackageSize = num2;
					break;
				}
			case 67:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result67 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result67;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucOpenTaskPackageNum = num2;
					break;
				}
			case 68:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result68 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result68;
					}
					uint num2 = reader.ReadUInt32();
					obj.ucOpenMaterialPackageNum = num2;
					break;
				}
			case 69:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result69 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result69;
					}
					uint num2 = reader.ReadUInt32();
					// The value is copied as a plain number. This method looks nothing up and
					// creates no other object from it.
					obj.idSoulWeapon = num2;
					break;
				}
			case 70:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result70 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result70;
					}
					uint num2 = reader.ReadUInt32();
					obj.idSoulEud = num2;
					break;
				}
			case 71:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result71 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result71;
					}
					uint num2 = reader.ReadUInt32();
					obj.usRebirthSoulLev = num2;
					break;
				}
			case 72:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result72 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result72;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwEmblem = num2;
					break;
				}
			case 73:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result73 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result73;
					}
					uint num2 = reader.ReadUInt32();
					// The stored field name keeps its spelling as declared. The case number, not
					// the name, is what ties it to the wire data.
					obj.dwSoulWeaponDestoryTIme = num2;
					break;
				}
			case 74:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result74 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result74;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwTalentCoin = num2;
					break;
				}
			case 75:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result75 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result75;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwEudCoin = num2;
					break;
				}
			case 76:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result76 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result76;
					}
					uint num2 = reader.ReadUInt32();
					// Field 76 is the last unsigned 32-bit case before the repeated bytes field.
					obj.dwEquipCoin = num2;
					break;
				}
			case 77:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result77 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result77;
					}
					// Field 77 is repeated bytes. Entries are appended to the list taken from
					// szBufss rather than replacing it, so a non-null obj passed in keeps its
					// earlier entries, with the new ones added after them.
					List<byte[]> list = obj.szBufss;
					if (list == null)
					{
						list = new List<byte[]>();
					}
					// The field number is saved so that the loop below only continues while the
					// following headers carry this same number. Here that number is 77.
					int len = reader.FieldNumber;
					do
					{
						// AppendBytes with a null starting array returns a new array holding this
						// entry's bytes. Add runs for every entry, so a zero-length entry still
						// adds one element.
						list.Add(global::ProtoBuf.ProtoReader.AppendBytes(null, reader));
					}
					while (reader.TryReadFieldHeader(len));
					// TryReadFieldHeader consumes the next header only when its number matches.
					// For the sequence 77, 77, 78, two arrays are added, and header 78 is left for
					// the outer ReadFieldHeader to return.
					break;
				}
			case 78:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result78 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result78;
					}
					uint num2 = reader.ReadUInt32();
					// Field 78 is the highest known number. Any other value, such as 79, falls
					// through to the default case.
					obj.id = num2;
					break;
				}
			default:
				{
					// Unknown fields also trigger lazy creation. A message holding only
					// unrecognised fields therefore still yields an instance that carries them.
					if (obj == null)
					{
						global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
						global::CppMsg.CppMsgUserInfo result79 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
						global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
						obj = result79;
					}
					// The unrecognised field is stored on obj as extension data rather than
					// skipped. The Write method's AppendExtensionData can emit it again, which
					// keeps data from newer senders.
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		// When the stream is empty, the loop never runs and obj can still be null here. Creating
		// it at this point means the method returns a non-null object with default values in that
		// case.
		if (obj == null)
		{
			global::CppMsg.CppMsgUserInfo cppMsgUserInfo2;
			global::CppMsg.CppMsgUserInfo result80 = (cppMsgUserInfo2 = new global::CppMsg.CppMsgUserInfo());
			global::ProtoBuf.ProtoReader.NoteObject(cppMsgUserInfo2, reader);
			obj = result80;
		}
		// The returned object is the same instance that was passed in when obj was non-null.
		// Callers merging into an existing object get that object back.
		return obj;
	}

	/// <summary>
	/// Encodes the seven known fields of an Audio object in ascending field-number order, followed
	/// by any stored extension data. Numeric fields are always written, even when zero. The two
	/// strings are written only when they are non-null.
	/// </summary>
	private static void Write(DataConfig.Audio obj, global::ProtoBuf.ProtoWriter writer)
    {
		// Only the exact Audio type is accepted. A derived instance triggers
		// ThrowUnexpectedSubtype, because this routine only knows the base layout and would
		// silently drop the subtype's members.
		if (obj.GetType() != typeof(DataConfig.Audio))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.Audio), obj.GetType());
		}
		int num = obj.clipID;
		// Field 1 is written even when clipID is zero. A reader therefore always sees it
		// explicitly rather than relying on a default.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		// WriteInt32 sends a negative value, such as -1, as a ten-byte sign-extended varint. A
		// non-negative value takes between one and five bytes.
		global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		string text = obj.name;
		// A null name produces no field 2 at all. An empty string is still written as a
		// length-prefixed field with zero length.
		if (text != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = obj.path;
		// The same null rule applies to path under field 3. A reader will then find it absent and
		// keep whatever default it has.
		if (text2 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		float num2 = obj.volume;
		// Floats use the Fixed32 wire type, so volume always takes four bytes after its header.
		// This holds even for 0, which is written explicitly.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
		global::ProtoBuf.ProtoWriter.WriteSingle(num2, writer);
		float num3 = obj.delay;
		// The wire type must be Fixed32 to match WriteSingle. Declaring Variant here with a float
		// payload would corrupt the field for any reader.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
		global::ProtoBuf.ProtoWriter.WriteSingle(num3, writer);
		uint num4 = obj.isLoop;
		// isLoop is a uint written as a varint, so 0 or 1 take one byte each. Any larger value is
		// still written as is.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num4, writer);
		uint num5 = obj.curMaxPlayCount;
		// curMaxPlayCount, the last known field (7), is written like isLoop.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num5, writer);
		// Stored extension data is appended after the known fields. This lets unknown fields read
		// into this object earlier be written out again in the same message.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
