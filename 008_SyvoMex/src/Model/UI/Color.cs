/*
 * An ARGB color with byte channels, value equality and a JSON round-trip. fromJson deserializes
 * into a temporary Color and copies its four channels. Equals and GetHashCode both use all four
 * channels, so equal colors hash alike.
 */
using SyvoMex.Interfaces;
using SyvoMex.Log;
using System;
using System.Text.Json;

namespace SyvoMex.Model.UI
{
    public class Color : IJson
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public bool fromJson(string json)
        {
            try
            {
                // A channel outside 0-255 makes deserialization throw. The JSON literal null makes
                // copy throw. Both errors are logged, and false is returned.
                Color color = JsonSerializer.Deserialize<Color>(json);
                
                copy(color);

                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(ex);
                return false;
            }
        }

        public string toJson()
        {
            return JsonSerializer.Serialize(this);
        }

        public Color()
        {

        }

        public Color(Color c)
        {
            A = c.A;
            R = c.R;
            G = c.G;
            B = c.B;

        }

        public Color(Byte a, Byte r, Byte g, Byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public Color(Byte r, Byte g, Byte b)
        {
            A = 255;
            R = r;
            G = g;
            B = b;
        }

        private void copy(Color c)
        {
            A = c.A;
            R = c.R;
            G = c.G;
            B = c.B;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Rejects any object that is not a Color; subclasses of Color pass.
            if (obj is Color == false)
            {
                return false;
            }

            Color c = obj as Color;

            if (c.A == A && c.B == B && c.G == G && c.R == R)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            // Each step multiplies the running value and adds one channel, in the order A, B, G,
            // R; overflow wraps in the default unchecked context. The channels are settable, so
            // changing a color that is stored in a hashed collection changes its hash.
            int hashCode = 1361710176;
            hashCode = hashCode * -1521134295 + A.GetHashCode();
            hashCode = hashCode * -1521134295 + B.GetHashCode();
            hashCode = hashCode * -1521134295 + G.GetHashCode();
            hashCode = hashCode * -1521134295 + R.GetHashCode();
            return hashCode;
        }
    }
}
