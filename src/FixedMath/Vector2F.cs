/*
 * A two-component vector of Fix32 values with arithmetic, distance, normalization and angle
 * helpers, conversions to and from Unity vectors, and several byte encodings. Unity Vector3 values
 * map onto it through x and z, so it describes points on the ground plane. The encodings come in
 * matching pairs: Serialize/Deserialize place components eight bytes apart, the LP variants four
 * bytes apart, and the one- and two-byte forms quantize components in [-1, 1]. The operators
 * receive their first operand by value and modify that copy, so the caller's vector is left
 * unchanged.
 */
using System;

namespace FixedMath
{
    [Serializable]
    public struct Vector2F
    {
        public Fix32 x;

        public Fix32 y;

        public Vector2F(Fix32 x, Fix32 y)
        {
            this.x = x;
            this.y = y;
        }

        public Vector2F(int x, int y)
        {
            this.x = (Fix32)x;
            this.y = (Fix32)y;
        }

        public Vector2F(Fix32 value)
        {
            x = value;
            y = value;
        }

        public Vector2F(UnityEngine.Vector2 v)
        {
            x = (Fix32)v.x;
            y = (Fix32)v.y;
        }

        /// <summary>
        /// Takes x and z and drops y, turning a Unity world position into a ground-plane vector;
        /// ToVector3 reverses this with a height of 0.
        /// </summary>
        public Vector2F(UnityEngine.Vector3 v)
        {
            x = (Fix32)v.x;
            y = (Fix32)v.z;
        }

        /// <summary>
        /// Backing values for the static properties; the struct is copied on return, so each caller
        /// gets its own copy.
        /// </summary>
        static Vector2F zero = new Vector2F(0, 0);
        static Vector2F one = new Vector2F(1, 1);
        static Vector2F down = new Vector2F(0, -1);
        static Vector2F up = new Vector2F(0, 1);
        //
        // Static Properties
        //
        public static Vector2F Zero { get { return zero; } }

        public static Vector2F One { get { return one; } }

        public static Vector2F Down { get { return down; } }

        public static Vector2F Up { get { return up; } }
        #region Special Funcs
        /// <summary>
        /// Quantization scales. (v+1)*7 maps [-1, 1] onto 0..14, which fits a 4-bit nibble.
        /// (v+1)*127 maps it onto 0..254, which fits one byte.
        /// </summary>
        static readonly Fix32 mScaleOneByte = (Fix32)7;

        static readonly Fix32 mScaleTwoBytes = (Fix32)127;

        #endregion
        //
        // Properties
        //
        public Fix32 Magnitude { get { return Fix32.Sqrt(SqrMagnitude); } }

        /// <summary>
        /// The squared distance to the origin, x*x + y*y, with no square root.
        /// </summary>
        public Fix32 SqrMagnitude { get { return DistanceSquared(this, zero); } }

        /// <summary>
        /// Normalizes a copy so that this vector keeps its length.
        /// </summary>
        public Vector2F Normalized { get { Vector2F copy = new Vector2F(x, y); copy.Normalize(); return copy; } }

        //
        // Static methods
        //
        public static Vector2F Abs(Vector2F v)
        {
            return new Vector2F(Fix32.Abs(v.x), Fix32.Abs(v.y));
        }

        /// <summary>
        /// value is a copy, so assigning its fields leaves the caller's vector alone; each axis is
        /// clamped on its own.
        /// </summary>
        public static Vector2F Clamp(Vector2F value, Vector2F min, Vector2F max)
        {
            value.x = Fix32.Clamp(value.x, min.x, max.x);
            value.y = Fix32.Clamp(value.y, min.y, max.y);
            return value;
        }

        public static Fix32 Distance(Vector2F v1, Vector2F v2)
        {
            return Fix32.Sqrt(DistanceSquared(v1, v2));
        }

        public static Fix32 DistanceSquared(Vector2F v1, Vector2F v2)
        {
            Fix32 v_x = v1.x - v2.x;
            Fix32 v_y = v1.y - v2.y;
            return v_x * v_x + v_y * v_y;
        }

        public static Fix32 Dot(Vector2F v1, Vector2F v2)
        {
            return v1.x * v2.x + v1.y * v2.y;
        }

        public static Vector2F Max(Vector2F v1, Vector2F v2)
        {
            return new Vector2F(Fix32.Max(v1.x, v2.x), Fix32.Max(v1.y, v2.y));
        }

        public static Vector2F Min(Vector2F v1, Vector2F v2)
        {
            return new Vector2F(Fix32.Min(v1.x, v2.x), Fix32.Min(v1.y, v2.y));
        }

        /// <summary>
        /// Multiplies by the inverse square root of the squared length instead of dividing by the
        /// length. A zero vector gets a multiplier of zero and stays zero. Example: (3,4) has
        /// squared length 25 and invSqrt 0.2, giving (0.6, 0.8) up to Fix32 precision.
        /// </summary>
        public void Normalize()
        {
            Fix32 tem = SqrMagnitude;
            Fix32 invSqrt = tem > Fix32.Zero ? Fix32.InvSqrt(tem) : Fix32.Zero;
            x *= invSqrt;
            y *= invSqrt;
        }

        public UnityEngine.Vector2 ToVector2()
        {
            float x = (float)this.x;
            float y = (float)this.y;
            return new UnityEngine.Vector2(x, y);
        }

        public UnityEngine.Vector3 ToVector3()
        {
            float x = (float)this.x;
            float y = (float)this.y;
            return new UnityEngine.Vector3(x, 0, y);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2F && this == (Vector2F)obj;
        }

        public override int GetHashCode()
        {
            // Equal vectors have equal component hashes and so equal sums, which keeps this
            // consistent with ==.
            return x.GetHashCode() + y.GetHashCode();
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }

        #region Serialization
        /// <summary>
        /// 4				8				12				16
        /// x.Height		x.Depth			y.Height		y.Depth
        /// </summary>
        public static byte[] Serialize(Vector2F val)
        {
            // x goes at index 0 and y at index 8 of a new 16-byte array; Deserialize reads back
            // from the same offsets.
            byte[] res = new byte[16];
            Fix32.Serialize(val.x, res, 0);
            Fix32.Serialize(val.y, res, 8);
            return res;
        }
        public static void Serialize(Vector2F val, byte[] des)
        {
            Serialize(val, des, 0);
        }
        /// <summary>
        /// The destination needs 16 bytes from offset, with x at offset and y at offset + 8.
        /// </summary>
        public static void Serialize(Vector2F val, byte[] des, int offset)
        {
            Fix32.Serialize(val.x, des, offset);
            Fix32.Serialize(val.y, des, offset + 8);
        }
        public static Vector2F Deserialize(byte[] data)
        {
            return Deserialize(data, 0);
        }
        /// <summary>
        /// Reads with the same eight-byte stride that Serialize writes.
        /// </summary>
        public static Vector2F Deserialize(byte[] data, int offset)
        {
            Vector2F res = new Vector2F(
                   Fix32.Deserialize(data, offset),
                   Fix32.Deserialize(data, offset + 8)
                   );
            return res;
        }
        /// <summary>
        /// Uses four bytes per component, 8 in total. Pair it only with DeserializeLP, since its
        /// offsets differ from Serialize.
        /// </summary>
        public static byte[] SerializeLP(Vector2F val)
        {
            byte[] res = new byte[8];
            Fix32.SerializeLP(val.x, res, 0);
            Fix32.SerializeLP(val.y, res, 4);
            return res;
        }
        public static void SerializeLP(Vector2F val, byte[] des)
        {
            SerializeLP(val, des, 0);
        }
        public static void SerializeLP(Vector2F val, byte[] des, int offset)
        {
            Fix32.SerializeLP(val.x, des, offset);
            Fix32.SerializeLP(val.y, des, offset + 4);
        }
        public static Vector2F DeserializeLP(byte[] data)
        {
            return DeserializeLP(data, 0);
        }
        public static Vector2F DeserializeLP(byte[] data, int offset)
        {
            Vector2F res = new Vector2F(
                   Fix32.DeserializeLP(data, offset),
                   Fix32.DeserializeLP(data, offset + 4)
                   );
            return res;
        }
        /// <summary>
        /// x goes in the low nibble and y in the high nibble. Example: for (0,1), x gives (0+1)*7 =
        /// 7 and y gives (1+1)*7 = 14, shifted to 0xE0, so the byte is 0xE7. DeserializeOneByte
        /// turns 7 back into 7/7 - 1 = 0 and 14 into 1. Each step is 1/7.
        /// </summary>
        public static byte SerializeOneByte(Vector2F val)
        {
            byte res = 0;
            res |= (byte)(int)((val.x + Fix32.One) * mScaleOneByte);
            res |= (byte)((int)((val.y + Fix32.One) * mScaleOneByte) << 4);
            return res;
        }
        public static Vector2F DeserializeOneByte(byte data)
        {
            Vector2F val = new Vector2F();
            // Masks the low nibble for x; for y, masks the high nibble and shifts it down 4 before
            // scaling back.
            val.x = (Fix32)(data & 0x0F) / mScaleOneByte - Fix32.One;
            val.y = (Fix32)((data & 0xF0) >> 4) / mScaleOneByte - Fix32.One;
            return val;
        }
        public static byte[] SerializeTwoBytes(Vector2F val)
        {
            byte[] res = new byte[2];
            SerializeTwoBytes(val, res, 0);
            return res;
        }
        /// <summary>
        /// Writes one byte per component, at offset and offset + 1, with a step of 1/127. Example:
        /// x = 0 gives 127, which decodes to 127/127 - 1 = 0; x = -1 gives 0 and x = 1 gives 254.
        /// </summary>
        public static void SerializeTwoBytes(Vector2F val, byte[] des, int offset)
        {
            des[offset] = (byte)(int)((val.x + Fix32.One) * mScaleTwoBytes);
            des[offset + 1] = (byte)(int)((val.y + Fix32.One) * mScaleTwoBytes);
        }
        /// <summary>
        /// Reads from index 0 and decodes the same way as the offset overload.
        /// </summary>
        public static Vector2F DeserializeTwoBytes(byte[] data)
        {
            Vector2F val = new Vector2F();
            val.x = (Fix32)((int)data[0]) / mScaleTwoBytes - Fix32.One;
            val.y = (Fix32)((int)data[1]) / mScaleTwoBytes - Fix32.One;
            return val;
        }
        public static Vector2F DeserializeTwoBytes(byte[] data, int offset)
        {
            Vector2F val = new Vector2F();
            val.x = (Fix32)((int)data[offset]) / mScaleTwoBytes - Fix32.One;
            val.y = (Fix32)((int)data[offset + 1]) / mScaleTwoBytes - Fix32.One;
            return val;
        }
        #endregion

        /// <summary>
        /// Angle from the positive x axis, taken as asin of y over the length. For negative x the
        /// sine is negated and Pi is added, which reaches the left half-plane. Example: (-1,1) has
        /// sine about 0.707; negated, asin gives -Pi/4, and adding Pi gives 3Pi/4. Results lie in
        /// [-Pi/2, 3Pi/2), and a zero vector returns 0.
        /// </summary>
        public Fix32 Radian
        {
            get
            {
                Fix32 magnitude = Magnitude;
                if (magnitude <= Fix32.Zero)
                {
                    return Fix32.Zero;
                }
                Fix32 sinValue = y / magnitude;
                if (x < Fix32.Zero)
                {
                    sinValue = -sinValue;
                }
                Fix32 radian = Fix32.ASin(sinValue);
                if (x < Fix32.Zero)
                {
                    return radian + Fix32.Pi;
                }
                else
                {
                    return radian;
                }
            }
        }

        //
        // Overloaded methods
        //
        public static bool operator ==(Vector2F v1, Vector2F v2)
        {
            return v1.x == v2.x
                && v1.y == v2.y;
        }

        public static bool operator !=(Vector2F v1, Vector2F v2)
        {
            return !(v1 == v2);
        }

        /// <summary>
        /// v1 is a copy, so changing and returning it produces a new value.
        /// </summary>
        public static Vector2F operator +(Vector2F v1, Vector2F v2)
        {
            v1.x = v1.x + v2.x;
            v1.y = v1.y + v2.y;
            return v1;
        }

        public static Vector2F operator -(Vector2F v1, Vector2F v2)
        {
            v1.x = v1.x - v2.x;
            v1.y = v1.y - v2.y;
            return v1;
        }

        public static Vector2F operator -(Vector2F v)
        {
            return new Vector2F(-v.x, -v.y);
        }

        public static Vector2F operator *(Vector2F v1, Fix32 scale)
        {
            v1.x = v1.x * scale;
            v1.y = v1.y * scale;
            return v1;
        }

        public static Vector2F operator *(Vector2F v1, int scale)
        {
            v1.x = v1.x * (Fix32)scale;
            v1.y = v1.y * (Fix32)scale;
            return v1;
        }

        public static Vector2F operator *(Vector2F v1, float scale)
        {
            Fix32 fix = (Fix32)scale;
            v1.x = v1.x * fix;
            v1.y = v1.y * fix;
            return v1;
        }

        /// <summary>
        /// Component-wise product, not the dot product; Dot gives the scalar form.
        /// </summary>
        public static Vector2F operator *(Vector2F v1, Vector2F v2)
        {
            v1.x = v1.x * v2.x;
            v1.y = v1.y * v2.y;
            return v1;
        }

        public static Vector2F operator /(Vector2F v1, Fix32 scale)
        {
            v1.x = v1.x / scale;
            v1.y = v1.y / scale;
            return v1;
        }

        public static Vector2F operator /(Vector2F v1, int scale)
        {
            v1.x = v1.x / (Fix32)scale;
            v1.y = v1.y / (Fix32)scale;
            return v1;
        }

        /// <summary>
        /// Component-wise quotient, each axis divided by the matching axis of v2.
        /// </summary>
        public static Vector2F operator /(Vector2F v1, Vector2F v2)
        {
            v1.x = v1.x / v2.x;
            v1.y = v1.y / v2.y;
            return v1;
        }

        /// <summary>
        /// Does the same as the Vector2 constructor, written as an explicit cast.
        /// </summary>
        public static explicit operator Vector2F(UnityEngine.Vector2 v)
        {
            return new Vector2F((Fix32)v.x, (Fix32)v.y);
        }
    }
}
