using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo
{
	/// <summary>
	///   Stores if in job distriubtion the appended connector gets executed
	/// </summary>
    internal class Connector
    {
        internal bool Enabled;
        /// <summary>
        /// Default connector id, also restored by the deserializing constructor when reading fails.
        /// </summary>
        internal Guid Guid = new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}");
        internal IDictionary<Guid, byte[]> ConnectorSettings = new Dictionary<Guid, byte[]>();
        internal IDictionary<Guid, byte[]> ExporterSettings = new Dictionary<Guid, byte[]>();

        internal Connector()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="guid">fpr connector id</param>
        /// <param name="export">if export is to be performed</param>
        internal Connector(Guid guid, bool export)
        {
            Guid = guid;
            // Only this constructor and the deserializer leave the settings dictionaries empty.
            Enabled = export;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="guid">connector id</param>
        /// <param name="connectorSettings">connector guid and id dependend settings</param>
        internal Connector(Guid guid, IDictionary<Guid, byte [] > connectorSettings)
        {
            Guid = guid;
            Enabled = true;
            // The dictionary is stored by reference, so later changes by the caller show up here.
            ConnectorSettings = connectorSettings;
        }

        /// <summary>
        /// Appended connector occurence in one job with execution condition.
        /// </summary>
        /// <param name="guid">of an appended connector</param>
        /// <param name="export">just before or after setting values</param>
        /// <param name="connectorSettings">connector guid and id dependend settings</param>
        /// <param name="exporterSettings">exporter type and source type dependend settings</param>
        internal Connector(Guid guid, bool export, IDictionary<Guid, byte[]> connectorSettings, IDictionary<Guid, byte[]> exporterSettings)
        {
            Guid = guid;
            Enabled = export;
            ConnectorSettings = connectorSettings;
            ExporterSettings = exporterSettings;
        }

        internal Connector(Deserializer reader)
        {
            try
            {
                // Format version 0 is the only one understood; it must stay in step with
                // Serialize.
                int version = reader.ReadInt32();
                if (0 == version)
                {
                    Guid = reader.ReadGuid();
                    Enabled = reader.ReadBoolean();
                    ConnectorSettings = reader.ReadConnectorSettings();
                    ExporterSettings = reader.ReadConnectorSettings();
                }
                else
                {
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // The reader position is left wherever the failure happened, so any data that
                // follows may be misread.
                Guid = new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}");
                Enabled = false;
                ConnectorSettings = new Dictionary<Guid, byte[]>();
                ExporterSettings = new Dictionary<Guid, byte[]>();
            }
        }

        internal void Serialize(Serializer writer)
        {
            // Writes version 0 first, then the fields in the order the deserializing constructor
            // reads them; the two must change together.
            writer.Write(0);
            writer.Write(Guid);
            writer.Write(Enabled);
            writer.WriteConnectorSettings(ConnectorSettings);
            writer.WriteConnectorSettings(ExporterSettings);
        }
    }
}
