/*
 * Generic event record from one device channel, stamped in epoch seconds, with a payload of type
 * T. The request types here use it with int values.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientACEvent<T>
    {
        public string MacAddress { get; set; }
        public byte ChannelPosition { get; set; }
        public int EpochSeconds { get; set; }
        public T Value { get; set; }
        public DateTime CreatedAt { get; set; }
        public int Type { get; set; }
    }
}
