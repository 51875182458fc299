/*
 * Spawns boats at random spawn points, up to MaxBoats, and keeps them in Boats. Each boat gets a
 * channel from 0–3 not held by a listed boat, plus a random landing target. Awake gathers the
 * spawn and landing children, makes a Boat-Root parent and publishes the static Instance that Boat
 * and GameManager read. Start spawns one boat, then chains coroutines: each DelayedSpawn adds a
 * boat and either schedules the next one or waits while the count equals MaxBoats.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Discord.Runtime.Data;
using Discord.Runtime.Utilities.EntityUtilities;
using Discord.Runtime.Extensions.ListExtensions;
using Discord.Runtime.Extensions.EntityExtensions;

namespace Transmission.Runtime.Components
{
	public class BoatManager : MonoBehaviour 
    {
		public	GameObject						Prefab;
		public	int								MaxBoats	=	4;
		public	Interval						SpawnTime;
		public	List<BoatSpawn>					SpawnPoints;
		public	List<Landing>					LandingPoints;
		public	Transform			BoatRoot;
		public	List<Boat>		Boats;
		public	static	BoatManager						Instance	{ get; private set; }
		
		public static Boat FindBoatOnChannel(int channel)
		{
			// Returns null when no boat uses that channel.
			return	Instance.Boats.FirstOrDefault(element => element.Channel == channel);
		}
		
		public void Awake()
		{
			Debug.Log("Boat Manager::Waking Up");
			SpawnPoints				=	GetComponentsInChildren<BoatSpawn>().ToList();
			LandingPoints			=	GetComponentsInChildren<Landing>().ToList();
			BoatRoot	=	GenerateTransform.Perform("Boat-Root", transform);
			Instance				=	this;
		}
		public void Start()
		{
			Boats.Add(Spawn());
			StartCoroutine(DelayedSpawn(SpawnTime.GetRandom()));
		}
		private IEnumerator DelayedSpawn(float time)
		{
			yield return new WaitForSeconds(time);
			Boats.Add(Spawn());
			// With MaxBoats 4, Start adds the first boat and three delayed spawns follow. At a
			// count of 4 the chain switches to waiting.
			StartCoroutine(((Boats.Count < MaxBoats) ? DelayedSpawn(SpawnTime.GetRandom()) : WaitForBoatClearing()));
		}
		private IEnumerator WaitForBoatClearing()
		{
			Debug.Log("Boat Manager::Waiting for Boat Clearing");
			// Polled every frame, and it resumes only when the count differs from MaxBoats. After
			// that the next spawn uses half the usual delay.
			while(Boats.Count == MaxBoats)
			{
				yield return 0;
			}
			StartCoroutine(DelayedSpawn(SpawnTime.GetRandom() * 0.5f));
		}
		
		public Boat Spawn()
		{
			Debug.Log("Boat Manager::Spawning Boat");
			Vector3	position	=	SpawnPoints.GetRandom().transform.position;
			// Boats sit at depth 50; enemy units use 40.
			position.z	=	50;
			GameObject	go		=	Instantiate(Prefab);
			go.name		=	"Boat";
			go.transform.parent		=	BoatRoot;
			go.transform.position	=	position;
			go.SetActive(true);
			
			Boat	new_boat		=	go.GetComponent<Boat>();
			// The new boat isn't in Boats yet, so AssignSubStation sees only the earlier boats.
			new_boat.Channel		=	AssignSubStation();
			new_boat.Target			=	LandingPoints.GetRandom().transform;
			
			return	new_boat;
		}
		
		private int AssignSubStation()
		{
			// Channels held by listed boats are removed, so live boats get distinct channels while
			// fewer than four exist.
			List<int>	channels	=	new List<int>{ 0, 1, 2, 3 };
			foreach(Boat element in Boats)
			{
				channels.Remove(element.Channel);
			}
			return	channels.GetRandom();
		}
	}
}
