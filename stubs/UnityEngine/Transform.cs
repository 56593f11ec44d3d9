// Stand-in for the Unity engine (not rebuilt here): vectors and transforms, without Quaternion.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        /// <summary>Approximate, as in Unity: equal when less than 0.00001 apart.</summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 rest = target - current;
            float dist = rest.magnitude;
            return dist <= maxDistanceDelta || dist == 0 ? target : current + rest * (maxDistanceDelta / dist);
        }
    }

    /// <summary>Position and Euler angles in degrees, applied in Unity's order: z, then x, then y.</summary>
    public class Transform : Component
    {
        const float Deg = (float)(Math.PI / 180);
        Vector3 angles;

        public Vector3 position;

        /// <summary>
        /// Read-only here; Unity's eulerAngles can also be set.
        /// </summary>
        public Vector3 eulerAngles { get { return angles; } }

        public Vector3 forward
        {
            get { return Turn(angles, Vector3.forward); }
            set
            {
                float length = value.magnitude;
                if (length == 0) return;
                angles = Wrap(new Vector3((float)Math.Asin(-value.y / length) / Deg, (float)Math.Atan2(value.x, value.z) / Deg, 0));
            }
        }

        public void Translate(Vector3 translation) { position = position + Turn(angles, translation); }

        public void LookAt(Vector3 worldPosition) { forward = worldPosition - position; }

        /// <summary>Turns about the object's own axes by the given degrees.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Vector3 by = new Vector3(xAngle, yAngle, zAngle);
            Vector3 right = Turn(angles, Turn(by, new Vector3(1, 0, 0)));
            Vector3 up = Turn(angles, Turn(by, new Vector3(0, 1, 0)));
            Vector3 ahead = Turn(angles, Turn(by, Vector3.forward));
            angles = Wrap(new Vector3((float)Math.Asin(Math.Clamp(-ahead.y, -1f, 1f)) / Deg,
                (float)Math.Atan2(ahead.x, ahead.z) / Deg, (float)Math.Atan2(right.y, up.y) / Deg));
        }

        static Vector3 Wrap(Vector3 a)
        {
            return new Vector3((a.x % 360 + 360) % 360, (a.y % 360 + 360) % 360, (a.z % 360 + 360) % 360);
        }

        static Vector3 Turn(Vector3 euler, Vector3 v)
        {
            double x = euler.x * Deg, y = euler.y * Deg, z = euler.z * Deg;
            double ax = v.x * Math.Cos(z) - v.y * Math.Sin(z), ay = v.x * Math.Sin(z) + v.y * Math.Cos(z);
            double by = ay * Math.Cos(x) - v.z * Math.Sin(x), bz = ay * Math.Sin(x) + v.z * Math.Cos(x);
            return new Vector3((float)(ax * Math.Cos(y) + bz * Math.Sin(y)), (float)by, (float)(-ax * Math.Sin(y) + bz * Math.Cos(y)));
        }
    }
}
