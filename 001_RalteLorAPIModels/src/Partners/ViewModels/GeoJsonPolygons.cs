/*
 * Mirrors a GeoJSON feature collection of zip-code shapes. GeoJsonPolygons holds the collection
 * type and its features, and each ZipData carries a type, a MetaData properties block and a
 * Polygon geometry. MetaData binds upper-case JSON keys, so the JsonProperty strings, not the C#
 * names, must match the incoming data.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class GeoJsonPolygons
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("features")]
        public List<ZipData> Features { get; set; }

    }
    public class ZipData
    {
        [JsonProperty("properties")]
        public MetaData Properties { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("geometry")]
        public Polygon Geometry { get; set; }

    }
    public class MetaData
    {
        [JsonProperty("NAME")]
        public string Name { get; set; }
        [JsonProperty("ZCTA")]
        public string Zcta { get; set; }
        [JsonProperty("ZT36_D00_")]
        public double ZtThreeSix { get; set; }
        [JsonProperty("PERIMETER")]
        public double Perimeter { get; set; }
        [JsonProperty("LSAD_TRANS")]
        public string LsadTrans { get; set; }
        [JsonProperty("ZT36_D00_I")]
        public double ZtThreeSixI { get; set; }
        [JsonProperty("LSAD")]
        public string Lsad { get; set; }
        [JsonProperty("AREA")]
        public double Area { get; set; }
        [JsonProperty("id")]
        public string Id { get; set; }

    }
    public class Polygon
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        /// <summary>
        /// The three list levels follow the GeoJSON Polygon layout: rings, then positions, then
        /// coordinate numbers. A MultiPolygon adds one more level and would not fit this shape.
        /// </summary>
        [JsonProperty("coordinates")]
        public List<List<List<double>>> Coordinates { get; set; }

    }
}
