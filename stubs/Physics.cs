// A stand-in of the Unity engine, written from what the game scripts call: vectors, rays, box
// colliders, and the ray and sphere queries of the physics engine over the live objects.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        /// <summary>
        /// Any axis past 1 gives z, and there is no setter, unlike Unity, whose indexer also sets
        /// and throws outside 0 to 2.
        /// </summary>
        public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        /// <summary>
        /// Trailing zeros are dropped, unlike Unity, which prints a fixed number of decimals; the
        /// tests compare positions against this form.
        /// </summary>
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "bloque" };
        public static int NameToLayer(string layerName) => layerName == "" ? -1 : Array.IndexOf(names, layerName);
    }

    public static class Physics
    {
        private const int IgnoreRaycastLayer = 2;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo);

        /// <summary>The nearest box on the ray, skipping layer 2, "Ignore Raycast".</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            // Boxes on inactive objects are hit too, and a ray that starts inside a box hits it at
            // its origin; Unity skips both.
            foreach (var box in Object.FindObjectsOfType<Collider>().Where(c => c.gameObject.layer != IgnoreRaycastLayer))
            {
                Vector3 centre = box.transform.position;
                float enter = 0, exit = float.PositiveInfinity;
                for (int axis = 0; axis < 3; axis++)
                {
                    float low = centre[axis] - box.size[axis] / 2, high = centre[axis] + box.size[axis] / 2;
                    if (direction[axis] == 0)
                    {
                        if (origin[axis] < low || origin[axis] > high) exit = -1;
                        continue;
                    }
                    float t1 = (low - origin[axis]) / direction[axis], t2 = (high - origin[axis]) / direction[axis];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { point = origin + direction * enter, collider = box };
                }
            }
            return hitInfo.collider is not null;
        }

        /// <summary>Whether a box on the mask's layers lies within radius of position.</summary>
        public static bool CheckSphere(Vector3 position, float radius, int layerMask) =>
            Object.FindObjectsOfType<Collider>().Any(box =>
            {
                if ((layerMask & (1 << box.gameObject.layer)) == 0) return false;
                Vector3 centre = box.transform.position;
                float squared = 0;
                for (int axis = 0; axis < 3; axis++)
                {
                    float gap = Math.Abs(position[axis] - centre[axis]) - box.size[axis] / 2;
                    if (gap > 0) squared += gap * gap;
                }
                return squared <= radius * radius;
            });
    }
}
