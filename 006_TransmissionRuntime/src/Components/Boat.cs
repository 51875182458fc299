/*
 * Moves a boat toward its landing Target and raises JourneyEnded when it either lands or is sunk.
 * Awake rolls a fixed base speed and sets the state to Seeking. Start announces the trip on the
 * boat's channel and starts a chatter loop. Each frame, Update moves the boat at Speed times
 * SpeedMod until it is within 1 unit of the target. Change, Fast and Slow are external commands
 * that change the target or the speed multiplier. Kill turns off the collider and the sprite and
 * plays the sink frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Discord.Runtime.Data;
using Discord.Runtime.Extensions.ListExtensions;
using Discord.Runtime.Extensions.ObjectExtensions;

using Transmission.Runtime.Data;
using Transmission.Runtime.Extensions;

namespace Transmission.Runtime.Components
{
	public class Boat : MonoBehaviour
	{
		public	event	EventHandler	JourneyEnded;
		
		public	float		Speed			{ get; private set; }
		public	Transform	Target			{ get; set; }
		public	AudioSource	AudioSource		{ get; private set; }
		
		public	BoatState					State;
		public	int							Channel;
		public	Interval					SpeedRange;
		public	Interval					MessageRate;
		public	float						SpeedMod;
		public	GameObject					NormalSprite;
		public	List<GameObject>	SinkSequence;
		
		public void Awake()
		{
			Debug.Log("Boat::Waking Up");
			// Rolled once per boat, so only SpeedMod changes speed later.
			Speed	=	SpeedRange.GetRandom();
			State	=	BoatState.Seeking;
			SpeedMod	=	1;
			this.AddAudio(null);
		}
		public void Start()
		{
			Debug.Log("Boat::Starting");
			// Target must already be set when Start runs; BoatManager.Spawn sets it just after
			// instantiating. The template's {0} gets the landing's name, and boats send on
			// frequency -1.
			string message	=	string.Format(FriendlyChatterData.RandomJourneyStart(), Target.name);
			ChatterManager.SendMessage(-1, Channel, message);
			StartCoroutine(Chatter());
		}
		
		public void Change()
		{
			// The shared list is copied so that removing the current landing doesn't change
			// BoatManager's list; the new target therefore always differs from the old one.
			List<Landing>	points	=	new List<Landing>(BoatManager.Instance.LandingPoints);
			points.Remove(Target.GetComponent<Landing>());
			Target		=	points.GetRandom().transform;
		}
		public void Fast()
		{
			// Clamped at 4; for example, 3.5 plus 0.8 gives 4.3, which becomes 4.
			SpeedMod	+=	new Interval(0.75f, 0.95f).GetRandom();
			SpeedMod	=	(SpeedMod > 4) ? 4 : SpeedMod;
		}
		public void Slow()
		{
			// Clamped at 0.05 so the boat never stops or reverses; for example, 0.1 minus 0.5
			// gives -0.4, which becomes 0.05.
			SpeedMod	-=	new Interval(0.5f, 0.95f).GetRandom();
			SpeedMod	=	(SpeedMod < .05f) ? .05f : SpeedMod;
		}
		public void Kill()
		{
			// Removing the collider stops enemy overlap checks from finding this boat again.
			Destroy(GetComponent<BoxCollider2D>());
			State	=	BoatState.Sunk;
			NormalSprite.SetActive(false);
			StartCoroutine(PerformSinkSequence());
			this.Raise(JourneyEnded, null);
		}
		private IEnumerator PerformSinkSequence()
		{
			int	index	=	0;
			// Shows frame i for 0.2 s, then swaps to frame i+1, so the last frame stays visible;
			// with three frames it ends on frame 2. An empty list gives Count-1 = -1 and the loop
			// doesn't run.
			while(index < (SinkSequence.Count - 1))
			{
				SinkSequence[index].SetActive(true);
				yield return new WaitForSeconds(0.2f);
				SinkSequence[index].SetActive(false);
				SinkSequence[index + 1].SetActive(true);
				index++;
			}
		}
		
		public void Update()
		{
			if(State != BoatState.Seeking)
			{
				return;
			}
			
			Vector3	direction				=	Target.position - transform.position;
			Vector3	normalized_direction	=	direction.normalized;
			
			// The step is applied before the distance check, and the check uses the distance from
			// before this step.
			transform.position	+=	Speed * SpeedMod * normalized_direction * Time.deltaTime;
			
			// Arrival snaps to the target and raises JourneyEnded only once, because the state is
			// no longer Seeking afterwards.
			if(direction.magnitude > 1)
			{
				return;
			}
			
			Debug.Log("Boat::Reached Shore");
			State				=	BoatState.Ashore;
			transform.position	=	Target.position;
			this.Raise(JourneyEnded, null);
		}
		
		private IEnumerator Chatter()
		{
			// State is read only before each wait, so one message can still go out after the boat
			// lands or sinks.
			while(State == BoatState.Seeking)
			{
				yield return new WaitForSeconds(MessageRate.GetRandom());
				ChatterManager.SendMessage(-1, Channel, FriendlyChatterData.RandomChatterText());
			}
		}
	}
}
