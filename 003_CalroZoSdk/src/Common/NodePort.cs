/*
 * Parses one port of a script node from a binary stream. The layout is a type byte, which LoadList
 * reads, then a payload chosen by the parent node's TypeId and the port type, then a repeat of the
 * port type, then a byte count of child nodes. Each child is loaded recursively through
 * ScriptNode.Load, so ports and nodes nest into a tree. LoadList reads an int32 slot count and
 * builds a port only for each nonzero type byte. Typed payloads are decoded through the concrete
 * PropertyMaster.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk.Properties;
using PortTypeEnum = CalroZo.Sdk.Data.ScriptLinkType;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// 节点端口类
    /// 文件格式：端口类型(1) + 端口数据 + 子节点...
    /// </summary>
    public class NodePort
    {
        private int? _portType;
        private object _nodeData;

        // ===== 公共属性 =====
        /// <summary>端口类型</summary>
        [JsonIgnore]
        public int? PortType
        {
            get => _portType;
            private set => _portType = value;
        }

        /// <summary>
        /// This is serialized in place of PortType, and a null value is omitted. A value with no
        /// ScriptLinkType name falls back to its decimal text, so an undefined 99 becomes "99".
        /// </summary>
        [JsonProperty("PortType", NullValueHandling = NullValueHandling.Ignore)]
        public string PortTypeName => PortType == null ? null : Enum.GetName(typeof(PortTypeEnum), PortType) ?? $"{PortType}";

        /// <summary>端口数据</summary>
        public object NodeData
        {
            get => _nodeData;
            private set => _nodeData = value;
        }

        /// <summary>子节点列表</summary>
        public List<ScriptNode> Nodes { get; internal set; } = new List<ScriptNode>();

        // ===== 公共方法 =====
        public NodePort(int portType, BinaryReader reader, ScriptNode parentNode, IPropertyMaster propertyMaster)
        {
            PortType = portType;
            bool matched = true;
            // Dispatches on the pair (parent TypeId, port type), and each matched case reads a
            // fixed payload layout. For example, parent 18 with port 1 reads one float, and parent
            // 35 with port 1 reads a uint32 then a float.
            switch (parentNode.TypeId, PortType)
            {
                case (18, 1):
                    NodeData = reader.ReadSingle(); break;
                case (5, 1):
                    NodeData = reader.ReadUInt32(); break;
                case (35, 1):
                    NodeData = new object?[] { reader.ReadUInt32(), reader.ReadSingle() }; break;
                case (40, 2):
                    NodeData = new object?[] { reader.ReadUInt32(), reader.ReadBoolean() }; break;
                case (20, 2):
                    // The cast needs the concrete PropertyMaster, so any other IPropertyMaster
                    // implementation throws InvalidCastException here and in the other typed
                    // cases.
                    NodeData = ((PropertyMaster)propertyMaster).Read(reader); break;
                case (39, 1):
                    NodeData = new object?[] { reader.ReadSingle(), reader.ReadSingle() }; break;
                case (48, 1):
                case (3, 1):
                    NodeData = reader.ReadSingle(); break;
                case (4, 1):
                    NodeData = reader.ReadSingle(); break;
                case (17, 1):
                    NodeData = reader.ReadUInt32(); break;
                case (31, 40):
                    NodeData = new object?[] { reader.ReadList(reader.ReadUInt32) }; break;
                case (7, 33):
                case (7, 35):
                    NodeData = new object?[] { reader.ReadBoolean(), reader.ReadUInt32() }; break;
                case (16, 1):
                    NodeData = reader.ReadSingle();break;
                case (26, 1):
                    NodeData = reader.ReadDatString(); break;
                case (25, 1):
                    NodeData = reader.ReadUInt32(); break;
                case (15, 1):
                    NodeData = new object?[] { reader.ReadUInt32(), reader.ReadUInt32() }; break;
                case (15, 3):
                    NodeData = ReadLv_15_3(reader, propertyMaster); break;
                case (15, 2):
                    NodeData = ReadLv_15_2(reader, propertyMaster); break;
                case (34, 6):
                    NodeData = new WhenTestData()
                    {
                        WhenProperty = ((PropertyMaster)propertyMaster).Read(reader),
                        WhenData = new []{reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32()}
                    };
                    break;
                case (52, 26):
                    {
                        // Reads a property with the extra argument 1201, then an int, a property
                        // list and a second int. When that second int is zero, zero bytes are
                        // skipped until a nonzero byte is read and consumed. A uint32 after it is
                        // then read and discarded.
                        var Property = ((PropertyMaster)propertyMaster).Read(reader,1201);
                        var Unknown1 = reader.ReadInt32();
                        var Properties = ((PropertyMaster)propertyMaster).ReadList(reader);
                        var Unknown2 = reader.ReadInt32();
                        if (Unknown2 == 0)
                        {
                            while (reader.ReadByte() == 0) { }
                            var Unknown3 = reader.ReadUInt32();
                        }
                        // The result is an anonymous object, so its fields can be reached only
                        // through reflection or serialization.
                        NodeData = new { Property, Unknown1, Properties, Unknown2 };
                        break;
                    }
                // These known pairs carry no payload, so nothing is read and the trailing
                // port-type check is skipped.
                case (20, 1):
                case (39, 15):
                case (15, 16):
                case (34, 1):
                case (45, 17):
                case (45, 18):
                case (32, 1):
                case (66, 1):
                case (44, 1):
                    matched = false;
                    break;
                default:
                    {
                        // An unknown pair with a positive type is logged with the position minus
                        // four. It is then treated as having no payload, and parsing continues
                        // with the child count.
                        if (portType > 0)
                        {
                            Console.WriteLine($"Unmatched nodeType {parentNode.TypeId} portType {portType} data @0x{reader.BaseStream.Position - 4:X8}");
                        }
                        matched = false;
                        break;
                    }
            }
            // After a payload the port type is written again as a uint32. A different value stops
            // parsing with InvalidDataException instead of going on from that offset.
            if (matched)
            {
                var parsedPortType = reader.ReadUInt32();
                if (parsedPortType != PortType)
                {
                    throw new InvalidDataException($"Expected PortType {portType} != {parsedPortType} at 0x{reader.BaseStream.Position:X8}");
                }
            }
            // The child count is a single byte, so a port holds at most 255 children. A null child
            // aborts the whole load.
            byte count = reader.ReadByte();
            for (int i = 0; i < count; i++)
            {
                var childNode = ScriptNode.Load(reader, propertyMaster);
                if (childNode == null)
                {
                    throw new InvalidDataException($"Invalid child node when loading Node at 0x{reader.BaseStream.Position:X8}");
                }
                Nodes.Add(childNode);
            }
        }
        /// <summary>
        /// 从二进制读取端口列表
        /// </summary>
        public static List<NodePort> LoadList(BinaryReader reader, ScriptNode parentNode, IPropertyMaster propertyMaster)
        {
            // The slot count is an int32, and a negative value makes the List capacity constructor
            // throw ArgumentOutOfRangeException.
            var length = reader.ReadInt32();
            // 每个索引一个端口
            var list = new List<NodePort>(length);

            for (int i = 0; i < length; i++)
            {
                // A zero type byte marks an empty slot with no more data. For example, slot bytes
                // 1, 0, 2 give two ports, and the list index no longer matches the slot index.
                byte portType = reader.ReadByte();
                if (portType != 0)
                    list.Add(new NodePort(portType, reader, parentNode, propertyMaster));
            }
            return list;
        }

        /// <summary>
        /// The layout is a byte count of properties, the properties, a uint32 list, one uint32 that
        /// is discarded, a uint32 operator and two floats, all packed into SwitchValueData.
        /// </summary>
        internal static object ReadLv_15_2(BinaryReader reader, IPropertyMaster propertyMaster)
        {
            var count = reader.ReadByte();
            var array = new List<CalroZo.Sdk.Properties.IProperty>();

            for (int i = 0; i < count; i++)
            {
                array.Add(((PropertyMaster)propertyMaster).Read(reader));
            }

            var unknown1 = reader.ReadList(reader.ReadUInt32);

            reader.ReadUInt32();
            var mode = reader.ReadUInt32();
            var mode2_1 = reader.ReadSingle();
            var mode2_2Unknown = reader.ReadSingle();
            return new SwitchValueData
            {
                Properties = array,
                Ints = unknown1,
                Operator = mode,
                OperatorUnknown1 = mode2_1,
                OperatorUnknown2 = mode2_2Unknown,
            };
        }

        /// <summary>
        /// The layout is two properties, two bytes, a float, a byte and three floats, copied in
        /// stream order into SwitchTransitionData. The three bytes are assigned to the Bool fields
        /// unchanged.
        /// </summary>
        internal static object ReadLv_15_3(BinaryReader reader, IPropertyMaster propertyMaster)
        {
            var value1 = ((PropertyMaster)propertyMaster).Read(reader);
            var value2 = ((PropertyMaster)propertyMaster).Read(reader);
            var unknown5 = reader.ReadByte();
            var someProp4bPointer = reader.ReadByte();
            var unknown5_2 = reader.ReadSingle();

            var someByte = reader.ReadByte();

            var unknown6 = reader.ReadSingle();
            var unknown7 = reader.ReadSingle();
            var unknown8 = reader.ReadSingle();

            return new SwitchTransitionData
            {
                Property1 = value1,
                Property2 = value2,
                Bool1 = unknown5,
                Bool2 = someProp4bPointer,
                Float1 = unknown5_2,
                Bool3 = someByte,
                Float2 = unknown6,
                Float3 = unknown7,
                Float4 = unknown8
            };
        }
    }
}
