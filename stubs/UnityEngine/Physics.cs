// Stand-in for the Unity engine (a host that can't be had here): vectors, colliders and rays.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity = new Quaternion();
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
    }

    /// <summary>
    /// A unit cube centred on its object.
    /// </summary>
    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest active collider cube that the ray crosses within maxDistance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            float[] start = { origin.x, origin.y, origin.z };
            float[] step = { direction.x, direction.y, direction.z };
            foreach (Collider collider in GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
            {
                Vector3 centre = collider.transform.position;
                float[] middle = { centre.x, centre.y, centre.z };
                // Distances here are counted in lengths of the direction vector, and an origin
                // inside a cube hits at 0. Unity measures maxDistance in world units along the
                // normalized direction and skips colliders that contain the origin.
                float enter = 0;
                float exit = maxDistance;
                for (int axis = 0; axis < 3; axis++)
                {
                    float low = middle[axis] - 0.5f - start[axis];
                    float high = middle[axis] + 0.5f - start[axis];
                    if (step[axis] == 0)
                    {
                        if (low > 0 || high < 0)
                        {
                            exit = -1;
                        }
                        continue;
                    }
                    enter = Math.Max(enter, Math.Min(low / step[axis], high / step[axis]));
                    exit = Math.Min(exit, Math.Max(low / step[axis], high / step[axis]));
                }
                if (enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
