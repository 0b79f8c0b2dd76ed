/*
 * Converts ServerNode trees to and from JSON, using a "Type" property to pick the concrete node
 * class. Read parses one JSON object and checks the discriminator. Parameter nodes are rebuilt
 * from a device configuration looked up by DeviceType and Id, and the stored fields are applied on
 * top. Other node kinds are deserialized directly from the object's raw text. Write emits the
 * discriminator first and then copies every property of the runtime type's normal serialization,
 * except that InWork is dropped for RootFolderNode.
 */
using Point;
using FendeNor.Configurations;
using FendeNor.Models.Nodes;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace FendeNor
{
    /// <summary>
    /// Because JsonConverter&lt;T&gt; by default matches only the exact type ServerNode, the nested
    /// Deserialize and Serialize calls on concrete subclasses use the normal serializer and do not
    /// call back into this converter.
    /// </summary>
    public class ServerNodeJsonConverter : JsonConverter<ServerNode>
    {
        // Загрузка JSON-строки
        public override ServerNode Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            ServerNode? result;

            using (JsonDocument document = JsonDocument.ParseValue(ref reader))
            {
                JsonElement rootElement = document.RootElement;

                // GetProperty throws KeyNotFoundException when "Type" is absent, so every node
                // object must carry the discriminator.
                string? type = rootElement.GetProperty("Type").GetString();

                switch (type)
                {
                    case "ParameterNode":
                        result = GetParameter(rootElement);
                        break;
                    case "RootFolderNode":
                        result = JsonSerializer.Deserialize<RootFolderNode>(rootElement.GetRawText(), options);
                        break;
                    case "CommunicationChannelNode":
                        result = JsonSerializer.Deserialize<CommunicationChannelNode>(rootElement.GetRawText(), options);
                        break;
                    case "DeviceNode":
                        result = JsonSerializer.Deserialize<DeviceNode>(rootElement.GetRawText(), options);
                        break;
                    case "DevicesFolderNode":
                        result = JsonSerializer.Deserialize<DevicesFolderNode>(rootElement.GetRawText(), options);
                        break;
                    case "ParametersFolderNode":
                        result = JsonSerializer.Deserialize<ParametersFolderNode>(rootElement.GetRawText(), options);
                        break;
                    default:
                        // An unknown or null discriminator fails the whole read.
                        throw new JsonException();
                }
            }

            return result;
        }

        // Запись в JSON-строку
        public override void Write(Utf8JsonWriter writer, ServerNode? value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();

            // The "is" test also matches subclasses of ParameterNode, so their discriminator is
            // still "ParameterNode" and Read sends them to GetParameter; other nodes write their
            // runtime class name, such as "DeviceNode".
            if (value is ParameterNode)
            {
                writer.WriteString("Type", "ParameterNode");
            }
            else
            {
                writer.WriteString("Type", value.GetType().Name);
            }

            // Serializing as object uses the runtime type, so the properties of the subclass are
            // included.
            using (JsonDocument document = JsonDocument.Parse(JsonSerializer.Serialize<object>(value, options)))
            {
                JsonElement rootElement = document.RootElement;

                foreach (JsonProperty property in rootElement.EnumerateObject())
                {
                    if (value is RootFolderNode)
                    {
                        if (property.Name == "InWork")
                            continue;
                    }

                    property.WriteTo(writer);
                }
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Загрузка параметра из JSON-строки
        /// </summary>
        static ParameterNode GetParameter(JsonElement root)
        {
            // Проверка типов у устройств
            DeviceType deviceType = (DeviceType)root.GetProperty("DeviceType").GetInt32();

            string? id = root.GetProperty("Id").GetString();

            if (string.IsNullOrEmpty(id))
            {
                throw new JsonException();
            }

            ParameterNode parameter;

            switch (deviceType)
            {
                case DeviceType.BaseStation_R1_D:
                    // The configuration supplies a fresh parameter template for this Id; the
                    // fields read below overwrite its names, flags and polling period.
                    parameter = BaseStation_R1_D_Configuration.GetParameterFromId(id);
                    break;
                case DeviceType.BaseStation_R1_D_1_27v:
                    parameter = BaseStation_R1_D_1_27v_Configuration.GetParameterFromId(id);
                    break;
                case DeviceType.Pi001M:
                    parameter = Pi001M_Configuration.GetParameterFromId(id);
                    break;
                default:
                    throw new JsonException();
            }

            string? symbolicName = root.GetProperty("SymbolicName").GetString();

            if (string.IsNullOrEmpty(symbolicName))
            {
                throw new JsonException();
            }

            string? displayName = root.GetProperty("DisplayName").GetString();

            if (string.IsNullOrEmpty(displayName))
            {
                throw new JsonException();
            }

            // Description is the only string field allowed to be null or empty.
            string? description = root.GetProperty("Description").GetString();

            bool inWork = root.GetProperty("InWork").GetBoolean();

            bool readOneTime = root.GetProperty("ReadOneTime").GetBoolean();

            int pollingTimeInSeconds = root.GetProperty("PollingTimeInSeconds").GetInt32();

            // The minimum polling period is 5 seconds: a value of 4 throws, and a value of 5 is
            // accepted.
            if (pollingTimeInSeconds < 5)
                throw new JsonException();

            parameter.SymbolicName = symbolicName;
            parameter.DisplayName = displayName;
            parameter.Description = description;
            parameter.InWork = inWork;
            parameter.ReadOneTime = readOneTime;
            parameter.PollingTimeInSeconds = pollingTimeInSeconds < 5 ? 60 : pollingTimeInSeconds;

            return parameter;
        }
    }
}
