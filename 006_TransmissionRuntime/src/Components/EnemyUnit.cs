/*
 * Drives one enemy unit along a waypoint graph and sinks any Seeking boat its circle collider
 * overlaps. MoveToNext restarts itself each leg. It faces the sprite toward Next, moves until
 * within 1 unit, usually pauses, then picks a neighbour other than the one it came from. Chatter
 * goes out on frequency 1 and the unit's channel at random intervals. Change, Fast and Slow are
 * commands gated by ExecutingCommand. Each starts PerformCommand, which after 2–5 s resets
 * SpeedMod to 1 and clears the flag.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Discord.Runtime.Data;
using Discord.Runtime.Extensions.ListExtensions;
using Discord.Runtime.Extensions.ComponentExtensions;
using Discord.Graphics.Utilities.EntityUtilities;

using Transmission.Runtime.Data;

namespace Transmission.Runtime.Components
{
	public class EnemyUnit : MonoBehaviour
	{
		/// <summary>
		/// True while a command's cooldown runs; Change, Fast and Slow do nothing until
		/// PerformCommand clears it.
		/// </summary>
		public	bool					ExecutingCommand;
		public	int						Channel;
		public	UnitState				State;
		public	Interval				SpeedRange;
		public	Interval				MovingSendDelay;
		public	Interval				WaitingSendDelay;
		public	Transform				RangeMarker;
		public	Transform				Sprite;
		public	Waypoint				Next;
		public	Waypoint				Previous;
		public	float					Speed;
		public	float					SpeedMod	=	1;
		public	Collider2D[]			CollisionResults;
		public	CircleCollider2D		Collider	{ get; private set; }
		
		public void Change()
		{
			if(ExecutingCommand)
			{
				return;
			}
			
			if(Previous == null)
			{
				return;
			}
			
			Debug.LogFormat("Unit::{0}::Changing Direction", name);
			// No cooldown can be running here, so this mainly stops the current MoveToNext. After
			// Next and Previous are swapped, one fresh movement heads back.
			StopAllCoroutines();
			Waypoint	heading	=	Next;
			Next			=	Previous;
			Previous		=	heading;
			ExecutingCommand	=	true;
			StartCoroutine(PerformCommand());
			StartCoroutine(MoveToNext());
		}
		public void Fast()
		{
			if(ExecutingCommand)
			{
				return;
			}
			ExecutingCommand	=	true;
			// SpeedMod starts from 1 after each cooldown, so a boost normally gives 1.75–1.95,
			// capped at 4.
			SpeedMod	+=	new Interval(0.75f, 0.95f).GetRandom();
			SpeedMod	=	(SpeedMod > 4) ? 4 : SpeedMod;
			StartCoroutine(PerformCommand());
		}
		public void Slow()
		{
			if(ExecutingCommand)
			{
				return;
			}
			ExecutingCommand	=	true;
			// Slow assigns rather than subtracts, giving 0.05–0.15 regardless of the current
			// value.
			SpeedMod	=	new Interval(0.05f, 0.15f).GetRandom();
			SpeedMod	=	(SpeedMod < .05f) ? .05f : SpeedMod;
			StartCoroutine(PerformCommand());
		}
		
		private IEnumerator PerformCommand()
		{
			Interval	wait_range	=	new Interval(2, 5);
			yield return new WaitForSeconds(wait_range.GetRandom());
			SpeedMod			=	1;
			ExecutingCommand	=	false;
		}
		
		public void Awake()
		{
			Debug.LogFormat("Enemy Unit::{0}::Waking Up", name);
			Speed				=	SpeedRange.GetRandom();
			Collider			=	GetComponent<CircleCollider2D>();
			// OverlapCollider writes at most 10 results into this reused buffer.
			CollisionResults	=	new Collider2D[10];
		}
		public void Start()
		{
			Debug.LogFormat("Enemy Unit::{0}::Starting", name);
			GenerateRangeMarker();
			StartCoroutine(MoveToNext());
		}
		public void Update()
		{
			if(Collider.OverlapCollider(new ContactFilter2D(), CollisionResults) == 0)
			{
				return;
			}
			// The whole buffer is walked, not just the returned count, so slots filled in earlier
			// frames are visited too. The Seeking check still limits each boat to one kill.
			foreach(Collider2D element in CollisionResults.Where(element => element != null))
			{
				Boat	boat	=	element.GetComponent<Boat>();
				if(boat == null || boat.State != BoatState.Seeking)
				{
					continue;
				}
				Debug.LogFormat("{0} Firing On {1}", name, boat.name);
				boat.Kill();
			}
		}
		
		private IEnumerator MoveToNext()
		{
			Vector3	target					=	Next.transform.position;
			// Keeps the unit's own depth so the distance check ignores the waypoint's z.
			target.z						=	transform.position.z;
			// Flips the sprite by the sign of its x scale; a target to the left gives -|x|.
			int		scale_direction			=	(target.x > transform.position.x) ? 1 : -1;
			Vector3	new_scale				=	Sprite.transform.localScale;
			new_scale.x						=	Mathf.Abs(new_scale.x) * scale_direction;
			Sprite.transform.localScale		=	new_scale;
			
			// Direction is fixed at the start of the leg; only the remaining distance is
			// recomputed each frame.
			Vector3	target_direction		=	target - transform.position;
			Vector3	normalized_direction	=	target_direction.normalized;
			float	send_time_left			=	MovingSendDelay.GetRandom();
			
			State	=	UnitState.Moving;
			while(target_direction.magnitude > 1)
			{
				// Yielding first means the first step happens on the next frame.
				yield return 0;
				transform.position	+=	Speed * SpeedMod * normalized_direction * Time.deltaTime;
				
				target_direction		=	target - transform.position;
				send_time_left		-=	Time.deltaTime;
				if(send_time_left > 0)
				{
					continue;
				}
				string	message	=	EnemyChatterData.RandomMovingChatter();
				// Only templates containing these words get a direction inserted into {0}.
				if(message.Contains("Moving") || message.Contains("Heading"))
				{
					message	=	string.Format(message, GenerateDirectionString());
				}
				ChatterManager.SendMessage(1, Channel, message);
				send_time_left	=	MovingSendDelay.GetRandom();
			}
			
			Debug.LogFormat("Enemy Unit::{0}::Reached Destination", this.name);
			transform.position		=	target;
			
			// Random.Range(0, 100) gives 0–99, and values 6–99 pass, so the unit pauses on 94 of
			// 100 arrivals.
			if(Random.Range(0, 100) > 5)
			{
				Debug.LogFormat("Enemy Unit::{0}::Waiting", this.name);
				State				=	UnitState.Waiting;
				send_time_left		=	WaitingSendDelay.GetRandom();
				float	delay		=	new Interval(1, 3.5f).GetRandom();
				while(delay > 0)
				{
					yield return 0;
					delay			-=	Time.deltaTime;
					send_time_left	-=	Time.deltaTime;
					if(send_time_left > 0)
					{
						continue;
					}
					ChatterManager.SendMessage(1, Channel, EnemyChatterData.RandomWaitingChatter());
					send_time_left	=	WaitingSendDelay.GetRandom();
				}
			}
			
			List<Waypoint>	options	=	Next.Targets.ToList();
			// Dropping Previous stops the unit from doubling back, except at a dead end with a
			// single target.
			if(options.Count > 1)
			{
				options.Remove(Previous);
			}
			Previous	=	Next;
			Next		=	options.GetRandom();
			
			// Starts a fresh coroutine for the next leg; this one then finishes.
			StartCoroutine(MoveToNext());
		}
		
		private string GenerateDirectionString()
		{
			// Values 76–99, 24 in 100, name the waypoint. Otherwise the direction is North if Next
			// is higher, else South, including at equal y.
			if(Random.Range(0, 100) > 75)
			{
				return "to " + Next.name;
			}
			
			float	y	=	this.transform.position.y;
			
			if(Next.transform.position.y > y)
			{
				return "North";
			}
			return "South";
		}
		
		private void GenerateRangeMarker()
		{
			// A hexagon's size runs centre to corner, so the collider's radius gives its reach.
			RangeMarker					=	GenerateTintedHexagonEntity.Perform(Collider.radius, Vector3.zero).SetName("Range-Marker").transform;
			RangeMarker.parent			=	transform;
			RangeMarker.localPosition	=	Vector3.zero;
		}
	}
}
