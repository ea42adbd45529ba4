/*
 * Serializes a set of DataConfig table types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. The types come in pairs: a row type (Audio,
 * CommonConfig, GameMainCharacterPositionConfig, Item) and an Array type that holds a list of
 * those rows under field 1. Each Write overload here checks the exact runtime type, writes the
 * fields in field-number order, nests each list element as a length-prefixed sub-item, and ends by
 * writing any extension data kept from an earlier read. Each Read overload reads field headers
 * until the reader returns 0, creates its target lazily on the first field, keeps unknown field
 * numbers as extension data, and never returns null. An Array Read calls the row Read with null
 * inside a StartSubItem/EndSubItem pair, so every element is a fresh object bounded by its own
 * length prefix.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Merges the fields of one Audio message into obj, or into a new instance if obj is null.
    /// Field numbers map as 1 clipID, 2 name, 3 path, 4 volume, 5 delay, 6 isLoop and 7
    /// curMaxPlayCount; any other number is kept as extension data. Fields missing from the input
    /// leave the target's existing values alone, so a caller passing a filled object gets a merge,
    /// not a reset.
    /// </summary>
    private static DataConfig.Audio Read(DataConfig.Audio obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or, inside a sub-item, at the end of
        // the current element's length, which ends the loop. A field number that appears twice is
        // simply applied twice, so the last occurrence wins for scalar fields.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The instance is only created once a field actually arrives, so a caller-supplied
                // obj is written into rather than replaced.
                if (obj == null)
                {
                    DataConfig.Audio obj1 = new DataConfig.Audio();
                    // Registers the new object with the reader before any of its fields are read,
                    // as protobuf-net expects for newly created instances.
                    ProtoReader.NoteObject(obj1, source);
                    obj = obj1;
                }
                // clipID is a signed int read as a varint, so a negative value on the wire comes
                // back negative rather than as a large unsigned number.
                int num1 = source.ReadInt32();
                obj.clipID = num1;
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    DataConfig.Audio obj2 = new DataConfig.Audio();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                string str = source.ReadString();
                // The null check keeps the existing name when the reader yields no string, so an
                // earlier value is not overwritten with null.
                if (str != null)
                {
                    obj.name = str;
                }
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    DataConfig.Audio obj3 = new DataConfig.Audio();
                    ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                string str1 = source.ReadString();
                if (str1 != null)
                {
                    obj.path = str1;
                }
            }
            else if (num == 4)
            {
                if (obj == null)
                {
                    DataConfig.Audio obj4 = new DataConfig.Audio();
                    ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                // Volume is a 32-bit float read from a Fixed32 field, always four bytes on the
                // wire regardless of the value.
                float single = source.ReadSingle();
                obj.volume = single;
            }
            else if (num == 5)
            {
                if (obj == null)
                {
                    DataConfig.Audio obj5 = new DataConfig.Audio();
                    ProtoReader.NoteObject(obj5, source);
                    obj = obj5;
                }
                float single1 = source.ReadSingle();
                obj.delay = single1;
            }
            else if (num == 6)
            {
                if (obj == null)
                {
                    DataConfig.Audio obj6 = new DataConfig.Audio();
                    ProtoReader.NoteObject(obj6, source);
                    obj = obj6;
                }
                // isLoop is stored as a uint varint rather than a bool, so any non-zero value read
                // here is kept as it is, for example 2 stays 2.
                uint num2 = source.ReadUInt32();
                obj.isLoop = num2;
            }
            else if (num != 7)
            {
                // This branch takes every field number above 7 and any other number not matched
                // earlier; field 7 itself falls to the final else.
                if (obj == null)
                {
                    DataConfig.Audio obj7 = new DataConfig.Audio();
                    ProtoReader.NoteObject(obj7, source);
                    obj = obj7;
                }
                // Copies the unrecognised field into obj's extension storage so a later Write can
                // emit it again through ProtoWriter.AppendExtensionData.
                source.AppendExtensionData(obj);
            }
            else
            {
                // Field 7 lands here because the preceding test excludes only 7; it fills
                // curMaxPlayCount as an unsigned varint.
                if (obj == null)
                {
                    DataConfig.Audio obj8 = new DataConfig.Audio();
                    ProtoReader.NoteObject(obj8, source);
                    obj = obj8;
                }
                uint num3 = source.ReadUInt32();
                obj.curMaxPlayCount = num3;
            }
        }
        // Covers input with no fields at all, such as a zero-length sub-item, so the caller still
        // receives an empty Audio rather than null.
        if (obj == null)
        {
            DataConfig.Audio obj9 = new DataConfig.Audio();
            ProtoReader.NoteObject(obj9, source);
            obj = obj9;
        }
        return obj;
    }

    /// <summary>
    /// Writes every Audio in items as a repeated field 1, each one a nested length-delimited
    /// message produced by the Audio overload of Write.
    /// </summary>
    private static void Write(DataConfig.AudioArray obj, ProtoWriter dest)
    {
        // Only the exact AudioArray type is accepted; a subclass instance makes
        // ThrowUnexpectedSubtype raise an error instead of writing a partial message.
        if ((object)(obj.GetType()) != typeof(DataConfig.AudioArray))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.AudioArray), obj.GetType());
        }
        List<DataConfig.Audio> audio_s = obj.items;
        // A null list writes no field 1 at all, so on the wire it looks the same as an empty list.
        if (audio_s != null)
        {
            foreach (DataConfig.Audio current in audio_s)
            {
                // WireType.String is protobuf's length-delimited wire type; with field 1 the
                // header byte is 0x0A.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem opens a length-prefixed region whose length is settled when
                // EndSubItem runs, so the nested Write must finish before the token is closed.
                SubItemToken subItemToken = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
        }
        // Writes back any unknown fields that were kept when this object was read, so they survive
        // a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads an AudioArray, turning each field 1 entry into one Audio and keeping any other field
    /// number as extension data. Returns a non-null object even for empty input.
    /// </summary>
    private static DataConfig.AudioArray Read(DataConfig.AudioArray obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    DataConfig.AudioArray obj1 = new DataConfig.AudioArray();
                    ProtoReader.NoteObject(obj1, source);
                    obj = obj1;
                }
                List<DataConfig.Audio> audios = obj.items;
                if (audios == null)
                {
                    audios = new List<DataConfig.Audio>();
                }
                // Keeps the number of the field just read so that TryReadFieldHeader below only
                // accepts further headers with that same number.
                int fieldNumber = source.FieldNumber;
                // A do-while is used because the header of the first element has already been
                // consumed by the outer loop, so at least one element must be read here.
                do
                {
                    List<DataConfig.Audio> audios1 = audios;
                    // Reads the element's length prefix and limits the nested read to it, so the
                    // inner Read stops at the element boundary.
                    SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                    // Passing null makes the Audio overload create a fresh instance for every
                    // element instead of merging into a shared one.
                    DataConfig.Audio audio = Read((DataConfig.Audio)null, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    // If TryReadFieldHeader sees a different field number it leaves that header
                    // for the outer loop; for example, entries 1,1,5,1 produce two elements, then
                    // extension data, then a new run of one element.
                    audios1.Add(audio);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if (obj == null)
                {
                    DataConfig.AudioArray obj2 = new DataConfig.AudioArray();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                // Any field number other than 1 is not part of this type's layout, so it is stored
                // as extension data rather than skipped.
                source.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            DataConfig.AudioArray obj3 = new DataConfig.AudioArray();
            ProtoReader.NoteObject(obj3, source);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// Writes one CommonConfig with fields 1 ConfigKey, 2 nValue and 3 strValue, leaving out values
    /// that count as empty for each field.
    /// </summary>
    private static void Write(DataConfig.CommonConfig obj, ProtoWriter dest)
    {
        if ((object)(obj.GetType()) != typeof(DataConfig.CommonConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.CommonConfig), obj.GetType());
        }
        // ConfigKey is skipped only when null; an empty string is still written as field 1 with
        // zero length, unlike strValue below.
        string configKey = obj.ConfigKey;
        if (configKey != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(configKey, dest);
        }
        int num = obj.nValue;
        // A zero nValue is not written, so a reader that finds no field 2 leaves nValue at
        // whatever the new instance starts with. A negative value such as -1 goes out as a
        // ten-byte varint, because protobuf sign-extends negative int32 varints.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string str = obj.strValue;
        // strValue is left out both when null and when empty, so "" and null look the same on the
        // wire.
        if (str != null && str != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
        }
        // Writes back unknown fields captured on an earlier read of this object.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads one CommonConfig, merging into obj when it is supplied and creating one on the first
    /// field otherwise. Unknown field numbers become extension data, and the result is never null.
    /// </summary>
    private static DataConfig.CommonConfig Read(DataConfig.CommonConfig obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    DataConfig.CommonConfig obj1 = new DataConfig.CommonConfig();
                    ProtoReader.NoteObject(obj1, source);
                    obj = obj1;
                }
                string str = source.ReadString();
                // Keeps the existing key if the reader produced null rather than replacing it.
                if (str != null)
                {
                    obj.ConfigKey = str;
                }
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    DataConfig.CommonConfig obj2 = new DataConfig.CommonConfig();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                // Read as a signed varint, the counterpart of WriteInt32 in the Write overload, so
                // negative values round-trip.
                int num1 = source.ReadInt32();
                obj.nValue = num1;
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    DataConfig.CommonConfig obj3 = new DataConfig.CommonConfig();
                    ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                string str1 = source.ReadString();
                if (str1 != null)
                {
                    obj.strValue = str1;
                }
            }
            else
            {
                // Every number other than 1, 2 and 3 ends up here.
                if (obj == null)
                {
                    DataConfig.CommonConfig obj4 = new DataConfig.CommonConfig();
                    ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                source.AppendExtensionData(obj);
            }
        }
        // Empty input, for example a zero-length element inside a CommonConfigArray, still yields
        // a CommonConfig instance.
        if (obj == null)
        {
            DataConfig.CommonConfig obj5 = new DataConfig.CommonConfig();
            ProtoReader.NoteObject(obj5, source);
            obj = obj5;
        }
        return obj;
    }

    /// <summary>
    /// Writes each CommonConfig in items as a repeated length-delimited field 1, one sub-item per
    /// element, in list order.
    /// </summary>
    private static void Write(DataConfig.CommonConfigArray obj, ProtoWriter dest)
    {
        if ((object)(obj.GetType()) != typeof(DataConfig.CommonConfigArray))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.CommonConfigArray), obj.GetType());
        }
        List<DataConfig.CommonConfig> commonConfigs = obj.items;
        // Null items writes no elements at all; elements are written in list order, and the reader
        // reads them in the same order.
        if (commonConfigs != null)
        {
            foreach (DataConfig.CommonConfig current in commonConfigs)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken subItemToken = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a CommonConfigArray; consecutive field 1 headers are consumed in one tight loop, and
    /// each produces a fresh CommonConfig from its own length-bounded sub-item.
    /// </summary>
    private static DataConfig.CommonConfigArray Read(DataConfig.CommonConfigArray obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    DataConfig.CommonConfigArray obj1 = new DataConfig.CommonConfigArray();
                    ProtoReader.NoteObject(obj1, source);
                    obj = obj1;
                }
                List<DataConfig.CommonConfig> commonConfigs = obj.items;
                if (commonConfigs == null)
                {
                    commonConfigs = new List<DataConfig.CommonConfig>();
                }
                // Used by TryReadFieldHeader to stay within a run of the same repeated field.
                int fieldNumber = source.FieldNumber;
                do
                {
                    List<DataConfig.CommonConfig> commonConfigs1 = commonConfigs;
                    SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                    // Null target forces a new CommonConfig per element.
                    DataConfig.CommonConfig commonConfig = Read((DataConfig.CommonConfig)null, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    commonConfigs1.Add(commonConfig);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Field numbers other than 1 are kept as extension data on the array object.
                if (obj == null)
                {
                    DataConfig.CommonConfigArray obj2 = new DataConfig.CommonConfigArray();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                source.AppendExtensionData(obj);
            }
        }
        // With no fields at all the method still returns an empty CommonConfigArray.
        if (obj == null)
        {
            DataConfig.CommonConfigArray obj3 = new DataConfig.CommonConfigArray();
            ProtoReader.NoteObject(obj3, source);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// Writes one GameMainCharacterPositionConfig: field 1 ProfessionKey as a varint, then fields 2
    /// and 3 as Fixed32 floats.
    /// </summary>
    private static void Write(DataConfig.GameMainCharacterPositionConfig obj, ProtoWriter dest)
    {
        if ((object)(obj.GetType()) != typeof(DataConfig.GameMainCharacterPositionConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.GameMainCharacterPositionConfig), obj.GetType());
        }
        // ProfessionKey is written unconditionally, so even a zero key produces field 1 (bytes
        // 0x08 0x00).
        uint profession_Key = obj.ProfessionKey;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(profession_Key, dest);
        float single = obj.xPos;
        // Zero positions are left out. Since -0f compares equal to 0f it is also skipped, whereas
        // NaN compares unequal and is written.
        if (single != 0f)
        {
            // A Fixed32 header for field 2 is 0x15 followed by four bytes, so xPos = 1.5 costs
            // five bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(single, dest);
        }
        float single1 = obj.yPos;
        if (single1 != 0f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(single1, dest);
        }
        // Re-emits unknown fields stored from an earlier read.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a GameMainCharacterPositionConfig, where 1 is ProfessionKey, 2 is xPos and 3 is yPos;
    /// any other field number becomes extension data. Missing fields leave the target's current
    /// values.
    /// </summary>
    private static DataConfig.GameMainCharacterPositionConfig Read(DataConfig.GameMainCharacterPositionConfig obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    DataConfig.GameMainCharacterPositionConfig obj1 = new DataConfig.GameMainCharacterPositionConfig();
                    ProtoReader.NoteObject(obj1, source);
                    obj = obj1;
                }
                uint num1 = source.ReadUInt32();
                obj.ProfessionKey = num1;
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    DataConfig.GameMainCharacterPositionConfig obj2 = new DataConfig.GameMainCharacterPositionConfig();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                float single = source.ReadSingle();
                obj.xPos = single;
            }
            else if (num != 3)
            {
                // Reached for any field number other than 1, 2 or 3; field 3 is handled by the
                // final else.
                if (obj == null)
                {
                    DataConfig.GameMainCharacterPositionConfig obj3 = new DataConfig.GameMainCharacterPositionConfig();
                    ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                source.AppendExtensionData(obj);
            }
            else
            {
                // Field 3 fills yPos from a four-byte Fixed32 float.
                if (obj == null)
                {
                    DataConfig.GameMainCharacterPositionConfig obj4 = new DataConfig.GameMainCharacterPositionConfig();
                    ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                float single1 = source.ReadSingle();
                obj.yPos = single1;
            }
        }
        // Empty input still returns a fresh instance, never null.
        if (obj == null)
        {
            DataConfig.GameMainCharacterPositionConfig obj5 = new DataConfig.GameMainCharacterPositionConfig();
            ProtoReader.NoteObject(obj5, source);
            obj = obj5;
        }
        return obj;
    }

    /// <summary>
    /// Writes each position config in items as a repeated length-delimited field 1, skipping the
    /// field entirely when the list is null.
    /// </summary>
    private static void Write(DataConfig.GameMainCharacterPositionConfigArray obj, ProtoWriter dest)
    {
        if ((object)(obj.GetType()) != typeof(DataConfig.GameMainCharacterPositionConfigArray))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.GameMainCharacterPositionConfigArray), obj.GetType());
        }
        List<DataConfig.GameMainCharacterPositionConfig> gameMainCharacterPositionConfigs = obj.items;
        if (gameMainCharacterPositionConfigs != null)
        {
            foreach (DataConfig.GameMainCharacterPositionConfig current in gameMainCharacterPositionConfigs)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken subItemToken = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a GameMainCharacterPositionConfigArray by reading each run of field 1 headers as
    /// consecutive elements, each read into a new instance inside its own sub-item bounds.
    /// </summary>
    private static DataConfig.GameMainCharacterPositionConfigArray Read(DataConfig.GameMainCharacterPositionConfigArray obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    DataConfig.GameMainCharacterPositionConfigArray obj1 = new DataConfig.GameMainCharacterPositionConfigArray();
                    ProtoReader.NoteObject(obj1, source);
                    obj = obj1;
                }
                List<DataConfig.GameMainCharacterPositionConfig> gameMainCharacterPositionConfigs = obj.items;
                if (gameMainCharacterPositionConfigs == null)
                {
                    gameMainCharacterPositionConfigs = new List<DataConfig.GameMainCharacterPositionConfig>();
                }
                int fieldNumber = source.FieldNumber;
                do
                {
                    List<DataConfig.GameMainCharacterPositionConfig> gameMainCharacterPositionConfigs1 = gameMainCharacterPositionConfigs;
                    SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                    // Null target makes the element Read build a new object for each entry.
                    DataConfig.GameMainCharacterPositionConfig gameMainCharacterPositionConfig = Read((DataConfig.GameMainCharacterPositionConfig)null, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    gameMainCharacterPositionConfigs1.Add(gameMainCharacterPositionConfig);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Any field number other than 1 is stored as extension data.
                if (obj == null)
                {
                    DataConfig.GameMainCharacterPositionConfigArray obj2 = new DataConfig.GameMainCharacterPositionConfigArray();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                source.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            DataConfig.GameMainCharacterPositionConfigArray obj3 = new DataConfig.GameMainCharacterPositionConfigArray();
            ProtoReader.NoteObject(obj3, source);
            obj = obj3;
        }
        return obj;
    }

    /// <summary>
    /// Writes one Item in field order 1 to 14. Only the two strings are optional; every unsigned
    /// field is written even when it is zero.
    /// </summary>
    private static void Write(DataConfig.Item obj, ProtoWriter dest)
    {
        if ((object)(obj.GetType()) != typeof(DataConfig.Item))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.Item), obj.GetType());
        }
        // id goes out as field 1 regardless of value, so a zero id still appears on the wire.
        uint id = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(id, dest);
        string itemName = obj.name;
        // name and desc are skipped only when null; an empty string is written as a zero-length
        // field.
        if (itemName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(itemName, dest);
        }
        string desc = obj.desc;
        if (desc != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(desc, dest);
        }
        uint monopoly = obj.monopoly;
        // These uint fields have no zero check. For an Item with id 5, null strings and every
        // other field zero, the output is 24 bytes: two for id (0x08 0x05) and two for each of the
        // eleven fields 4 to 14, since every one of those headers fits in one byte.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(monopoly, dest);
        uint prof = obj.requiredProf;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(prof, dest);
        uint level = obj.requiredLevel;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(level, dest);
        uint sex = obj.requiredSex;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(sex, dest);
        uint can_Use = obj.canUse;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(can_Use, dest);
        uint can_Sell = obj.canSell;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(can_Sell, dest);
        uint can_Throw = obj.canThrow;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(can_Throw, dest);
        uint num = obj.price;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        uint priceE = obj.priceE;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(priceE, dest);
        uint price_Bind = obj.priceBind;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(price_Bind, dest);
        uint max_Stack_Size = obj.maxStackSize;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(max_Stack_Size, dest);
        // Unknown fields captured at read time are written after the fourteen known ones.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads one Item, mapping field numbers 1 to 14 onto id, name, desc, monopoly, requiredProf,
    /// requiredLevel, requiredSex, canUse, canSell, canThrow, price, priceE, priceBind and
    /// maxStackSize. The caller's object is merged into if supplied, and the result is never null.
    /// </summary>
    private static DataConfig.Item Read(DataConfig.Item obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // A switch replaces the if/else chain of the smaller types; each case creates the
            // target on demand before assigning, as elsewhere in this file.
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj1 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj1, source);
                            obj = obj1;
                        }
                        uint num1 = source.ReadUInt32();
                        obj.id = num1;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj2 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        string str = source.ReadString();
                        // A null string from the reader leaves the current name in place.
                        if (str != null)
                        {
                            obj.name = str;
                        }
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj3 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        string str1 = source.ReadString();
                        if (str1 != null)
                        {
                            obj.desc = str1;
                        }
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj4 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj4, source);
                            obj = obj4;
                        }
                        // All the numeric Item fields are read as unsigned varints, matching
                        // WriteUInt32 in the Write overload.
                        uint num2 = source.ReadUInt32();
                        obj.monopoly = num2;
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj5 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj5, source);
                            obj = obj5;
                        }
                        uint num3 = source.ReadUInt32();
                        obj.requiredProf = num3;
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj6 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj6, source);
                            obj = obj6;
                        }
                        uint num4 = source.ReadUInt32();
                        obj.requiredLevel = num4;
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj7 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj7, source);
                            obj = obj7;
                        }
                        uint num5 = source.ReadUInt32();
                        obj.requiredSex = num5;
                        break;
                    }
                case 8:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj8 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj8, source);
                            obj = obj8;
                        }
                        uint num6 = source.ReadUInt32();
                        obj.canUse = num6;
                        break;
                    }
                case 9:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj9 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj9, source);
                            obj = obj9;
                        }
                        uint num7 = source.ReadUInt32();
                        obj.canSell = num7;
                        break;
                    }
                case 10:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj10 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj10, source);
                            obj = obj10;
                        }
                        uint num8 = source.ReadUInt32();
                        obj.canThrow = num8;
                        break;
                    }
                case 11:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj11 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj11, source);
                            obj = obj11;
                        }
                        uint num9 = source.ReadUInt32();
                        obj.price = num9;
                        break;
                    }
                case 12:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj12 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj12, source);
                            obj = obj12;
                        }
                        uint num10 = source.ReadUInt32();
                        obj.priceE = num10;
                        break;
                    }
                case 13:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj13 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj13, source);
                            obj = obj13;
                        }
                        uint num11 = source.ReadUInt32();
                        obj.priceBind = num11;
                        break;
                    }
                case 14:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj14 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj14, source);
                            obj = obj14;
                        }
                        uint num12 = source.ReadUInt32();
                        obj.maxStackSize = num12;
                        break;
                    }
                // Field numbers outside 1 to 14 are kept as extension data rather than dropped.
                default:
                    {
                        if (obj == null)
                        {
                            DataConfig.Item obj15 = new DataConfig.Item();
                            ProtoReader.NoteObject(obj15, source);
                            obj = obj15;
                        }
                        // Stores the raw field on the Item so it can be written back unchanged by
                        // ProtoWriter.AppendExtensionData.
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // An Item message with no fields still produces an Item instance.
        if (obj == null)
        {
            DataConfig.Item obj16 = new DataConfig.Item();
            ProtoReader.NoteObject(obj16, source);
            obj = obj16;
        }
        return obj;
    }

    /// <summary>
    /// Writes each Item in items as its own length-delimited field 1 sub-item; a null list writes
    /// nothing before the extension data.
    /// </summary>
    private static void Write(DataConfig.ItemArray obj, ProtoWriter dest)
    {
        if ((object)(obj.GetType()) != typeof(DataConfig.ItemArray))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ItemArray), obj.GetType());
        }
        List<DataConfig.Item> items = obj.items;
        if (items != null)
        {
            foreach (DataConfig.Item current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken subItemToken = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads an ItemArray by reading each run of field 1 headers as Item elements, each read into a
    /// new instance inside the bounds set by StartSubItem, and keeps any other field numbers as
    /// extension data.
    /// </summary>
    private static DataConfig.ItemArray Read(DataConfig.ItemArray obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    DataConfig.ItemArray obj1 = new DataConfig.ItemArray();
                    ProtoReader.NoteObject(obj1, source);
                    obj = obj1;
                }
                List<DataConfig.Item> items = obj.items;
                if (items == null)
                {
                    items = new List<DataConfig.Item>();
                }
                // TryReadFieldHeader below accepts only this number, so a different field ends the
                // run and returns control to the outer loop.
                int fieldNumber = source.FieldNumber;
                do
                {
                    List<DataConfig.Item> items1 = items;
                    SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                    // A fresh Item is built for each element because null is passed as the target.
                    DataConfig.Item item = Read((DataConfig.Item)null, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    items1.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if (obj == null)
                {
                    DataConfig.ItemArray obj2 = new DataConfig.ItemArray();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                // Numbers other than 1 are kept as extension data on the ItemArray.
                source.AppendExtensionData(obj);
            }
        }
        // An empty message still yields a non-null ItemArray.
        if (obj == null)
        {
            DataConfig.ItemArray obj3 = new DataConfig.ItemArray();
            ProtoReader.NoteObject(obj3, source);
            obj = obj3;
        }
        return obj;
    }
}
