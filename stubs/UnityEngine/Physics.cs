// Stand-in for Unity's engine (UnityEngine): cameras, colliders, rigid bodies and ray casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;
		public float depth;
		/// <summary>The part of the screen the camera draws to, from 0 to 1 (x, y from the bottom left).</summary>
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.Objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.camera != null && g.camera.enabled) return g.camera;
				return null;
			}
		}

		// the active cameras, drawn first to last
		internal static List<Camera> Ordered()
		{
			List<Camera> list = new List<Camera>();
			foreach (GameObject g in Engine.Objects)
				if (g.activeInHierarchy) foreach (Component c in g.components) if (c is Camera && ((Camera)c).enabled) list.Add((Camera)c);
			list.Sort((a, b) => a.depth.CompareTo(b.depth));
			return list;
		}
		/// <summary>Every active camera, drawn first to last.</summary>
		public static Camera[] allCameras { get { return Ordered().ToArray(); } }

		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float aspect { get { Rect p = pixelRect; return p.width / p.height; } }
		float tan { get { return (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		Vector3 View(Vector3 screen)
		{
			Rect p = pixelRect;
			float vx = (screen.x - p.x) / p.width * 2 - 1, vy = (screen.y - p.y) / p.height * 2 - 1;
			return new Vector3(vx * tan * aspect, vy * tan, 1);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 v = View(position);
			Vector3 origin = transform.position + transform.rotation * (v * nearClipPlane);
			return new Ray(origin, transform.rotation * v);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + transform.rotation * (View(position) * position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			Rect p = pixelRect;
			if (Math.Abs(l.z) < 1e-6f) l.z = 1e-6f;
			float vx = l.x / (l.z * tan * aspect), vy = l.y / (l.z * tan);
			return new Vector3(p.x + (vx + 1) * 0.5f * p.width, p.y + (vy + 1) * 0.5f * p.height, l.z);
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1;
		public Vector3 velocity;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			// This stub changes velocity at once, using a fixed 0.02 second step for Force and
			// Acceleration. Unity gathers the force and applies it in its next physics step.
			const float step = 0.02f;
			if (mode == ForceMode.Impulse) velocity += force / mass;
			else if (mode == ForceMode.VelocityChange) velocity += force;
			else if (mode == ForceMode.Acceleration) velocity += force * step;
			else velocity += force / mass * step;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>The box in the object's own space (sized by its transform).</summary>
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) if (t.rigidbody != null) return t.rigidbody;
				return null;
			}
		}

		internal bool Raycast(Ray ray, float maxDistance, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 far = transform.InverseTransformPoint(ray.origin + ray.direction) - center;
			Vector3 d = far - o;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			int axis = 0;
			for (int i = 0; i < 3; i++)
			{
				float h = size[i] * 0.5f;
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < -h || o[i] > h) return false;
					continue;
				}
				float t1 = (-h - o[i]) / d[i], t2 = (h - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > tmin) { tmin = t1; axis = i; }
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			// In this stub, a ray that starts inside the box hits it at distance 0. Unity's ray
			// casts do not report a collider that contains the ray's origin.
			if (tmax < 0) return false;
			float dist = tmin < 0 ? 0 : tmin; // d is one world unit long, so t is a distance
			if (dist > maxDistance) return false;
			Vector3 n = Vector3.zero;
			n[axis] = d[axis] > 0 ? -1 : 1;
			hit.collider = this;
			hit.distance = dist;
			hit.point = ray.origin + ray.direction * dist;
			hit.normal = transform.TransformDirection(n).normalized;
			return true;
		}

		// the world box around this collider
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			max = -min;
			for (int i = 0; i < 8; i++)
			{
				Vector3 corner = center + Vector3.Scale(new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f), size);
				Vector3 w = transform.TransformPoint(corner);
				for (int k = 0; k < 3; k++) { min[k] = Math.Min(min[k], w[k]); max[k] = Math.Max(max[k], w[k]); }
			}
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a0, a1, b0, b1;
			Bounds(out a0, out a1);
			other.Bounds(out b0, out b1);
			for (int k = 0; k < 3; k++) if (a1[k] < b0[k] || b1[k] < a0[k]) return false;
			return true;
		}
	}

	public class BoxCollider : Collider { }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(new Ray(origin, direction), out hitInfo, distance); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (GameObject g in Engine.Objects)
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components)
				{
					Collider col = c as Collider;
					RaycastHit h;
					if (col != null && col.enabled && col.Raycast(ray, distance, out h) && (!found || h.distance < hitInfo.distance))
					{
						hitInfo = h;
						found = true;
					}
				}
			}
			return found;
		}

		// moves the bodies that are not kinematic
		internal static void Step()
		{
			// In this stub, bodies move once per frame by Time.deltaTime and pass through each
			// other. Unity moves them in fixed time steps and resolves their collisions.
			float dt = Time.deltaTime;
			if (dt <= 0) return;
			foreach (GameObject g in Engine.Objects)
			{
				if (!g.activeInHierarchy) continue;
				Rigidbody r = g.rigidbody;
				if (r == null || r.isKinematic) continue;
				if (r.useGravity) r.velocity += gravity * dt;
				g.transform.position += r.velocity * dt;
			}
		}
	}
}
