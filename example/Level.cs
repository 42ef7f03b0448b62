// The engine's part: a small level built in code, wired and run as Unity would.
using System;
using UnityEngine;

public class Level {
	public controlScript gui;
	public TouchSteering steering;
	public DriveScript drive;
	public cabSteering cab;
	public WheelAlignmentScript truckWheel;
	public trailerWheelAlignment trailerWheel;
	public wheelBoardAlignment board;
	public attachTrailer hitch;
	public cameraRotation cam;
	public Collider trailer;
	public Parkingspace space;
	public hitSomething truckHit;
	public cargo load;
	public Animation boom;
	public Rigidbody truck;

	/// <summary>
	/// Each call builds a new GameObject, named after the component type unless a name is given,
	/// and returns the one component added to it; Make&lt;WheelCollider&gt;(name: "Flc") gives a
	/// collider on an object called Flc, tagged Untagged.
	/// </summary>
	public static T Make<T> (string tag = "Untagged", string name = null) where T : Component, new(){
		return new GameObject(name ?? typeof(T).Name) { tag = tag }.AddComponent<T>();
	}

	public Level (){
		// Collider.all is static and Raycast searches it, so without this the colliders of an
		// earlier Level (each test and Main build one) would still be hit.
		Collider.all.Clear(); // a new scene
		PlayerPrefs.SetFloat("steeringSpeedValue", 50); // as the options menu would
		PlayerPrefs.SetFloat("steeringReturnValue", 50);
		gui = Make<controlScript>();
		gui.levelDonePanel = new GameObject("LevelDone");
		gui.levelFailedPanel = new GameObject("LevelFailed");
		gui.levelDonePanel.SetActive(false);
		gui.levelFailedPanel.SetActive(false);
		gui.buttons = new[] { new GameObject("Gas") };
		steering = Make<TouchSteering>();
		// With the camera at the origin, the stub maps a pixel to a hundredth of a unit, so this
		// wheel's unit box spans pixels 50 to 150 on each axis and is centred on pixel (100, 100),
		// the centre TouchWheelAt uses.
		steering.transform.position = new Vector3(1, 1, 0);
		steering.gameObject.AddComponent<Collider>();
		steering.camToUse = Make<Camera>();

		truck = Make<Rigidbody>("Truck");
		// The same DriveScript is held by steering as vehicleScript and by this level as drive.
		drive = steering.vehicleScript = truck.gameObject.AddComponent<DriveScript>();
		drive.wheelFl = Make<WheelCollider>(name: "Flc");
		drive.wheelFr = Make<WheelCollider>(name: "Frc");
		cab = Make<cabSteering>();
		cab.wheelDegree = steering;
		truckWheel = Make<WheelAlignmentScript>();
		truckWheel.CorrespondingCollider = drive.wheelFr;
		trailerWheel = Make<trailerWheelAlignment>();
		trailerWheel.CorrespondingCollider = Make<WheelCollider>();
		board = Make<wheelBoardAlignment>();
		board.CorrespondingCollider = drive.wheelFl;
		truckHit = truck.gameObject.AddComponent<hitSomething>();
		truckHit.guiController = gui;
		load = Make<cargo>("cargo");
		load.guiController = gui;
		setMass mass = truck.gameObject.AddComponent<setMass>();
		mass.centerOfMass = new GameObject("CenterOfMass").transform;
		mass.centerOfMass.localPosition = new Vector3(0, -0.5f, 0.3f);

		hitch = Make<attachTrailer>();
		hitch.gameObject.AddComponent<AudioSource>().clip = new AudioClip();
		hitch.support = new GameObject("Support");
		hitch.attachPointTrailer = new GameObject("AttachPoint");
		hitch.midPoint = new GameObject("MidPoint");
		// Parented to the truck, so midPoint's world position and rotation follow the truck's, and
		// so does the camera that targets it.
		hitch.midPoint.transform.SetParent(truck.transform);
		cam = Make<cameraRotation>();
		cam.target = hitch.midPoint.transform;
		hitch.mainCam = cam.gameObject;
		trailer = Make<Collider>("Trailer");
		trailer.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		hitch.trailerModel = trailer.transform;
		space = Make<Parkingspace>();
		space.controllerGui = gui;

		gateHandler gate = Make<gateHandler>();
		gate.speed = 0.5f;
		boom = Make<Animation>();
		boom.transform.SetParent(gate.transform);

		// Start runs by hand, once, after all fields are wired, since no player loop calls it
		// here.
		steering.Start();
		cab.Start();
		truckWheel.Start();
		mass.Start();
		gate.Start();
	}

	/// <summary>
	/// One frame: the methods registered with InvokeRepeating, then the FixedUpdates, then Update,
	/// then LateUpdate, in Unity's order, so the camera is placed from the pose its target reached
	/// this frame.
	/// </summary>
	public void Tick (){
		steering.RunRepeating();
		drive.FixedUpdate();
		truckWheel.FixedUpdate();
		trailerWheel.FixedUpdate();
		board.FixedUpdate();
		cab.Update();
		cam.LateUpdate();
	}

	// A finger on the wheel, so many degrees clockwise from its top.
	public void TouchWheelAt (float degrees){
		// A radius of 40 pixels round pixel (100, 100): 0 degrees gives (100, 140) at the top and
		// 90 gives (140, 100) at the right; the new array replaces every earlier touch.
		float r = degrees * MathF.PI / 180;
		Input.touches = new[] { new Touch { position = new Vector2(100 + 40 * MathF.Sin(r), 100 + 40 * MathF.Cos(r)) } };
	}

	public static void Main () => new Level().Play();

	void Play (){
		drive.wheelFr.rpm = trailerWheel.CorrespondingCollider.rpm = 100;
		// Four ticks drag the finger from 10 to 100 degrees in 30-degree steps; the test expects
		// input 0.25 afterwards, which DriveScript turns into 0.25 × 30 = 7.5 degrees.
		foreach(float degrees in new float[] { 10, 40, 70, 100 }){
			TouchWheelAt(degrees);
			Tick();
		}
		Console.WriteLine($"held: wheel {TopFront(steering)}, input {drive.steeringInput}, wheels {drive.wheelFl.steerAngle}\ncab wheel {TopFront(cab)}");
		Console.WriteLine($"Frc {TopFront(truckWheel)}, trailer {TopFront(trailerWheel)}, board {TopFront(board)}");
		// Eight ticks then run with the finger lifted; the test expects 0 for both input and steer
		// angle.
		Input.touches = new Touch[0];
		for(int i = 0; i < 8; i++)
			Tick();
		Console.WriteLine($"lifted: input {drive.steeringInput}, wheels {drive.wheelFr.steerAngle}");
		// Trigger and collision handlers are called directly, in place of the contacts the engine
		// would report.
		hitch.OnTriggerEnter(trailer);
		Tick();
		Console.WriteLine($"coupled {hitch.isAttached}, support {hitch.support.activeSelf}, kinematic {trailer.GetComponent<Rigidbody>().isKinematic}, swing {hitch.GetComponent<CharacterJoint>().swing1Limit.limit}, sounds {hitch.GetComponent<AudioSource>().oneShotsPlayed}, camera {cam.distance} away at {cam.transform.position}");
		space.OnTriggerEnter(Make<Collider>("ParkingTrigger"));
		Console.WriteLine($"done panel {gui.levelDonePanel.activeSelf}");
		Crash(truckHit.OnCollisionEnter, "cone", "noHit");
		Crash(truckHit.OnCollisionEnter, "wall", "Untagged");
		Crash(load.OnCollisionEnter, "road", "Untagged");
		Console.WriteLine($"gate speed {boom["boomAnim"].speed}\ncentre of mass {truck.centerOfMass}");
	}

	static Vector3 TopFront (Component c) => c.transform.rotation * new Vector3(0, 1, 1);

	// Each crash on its own, with the GUI afresh.
	void Crash (Action<Collision> onCollisionEnter, string what, string tag){
		// The failed panel is hidden and the button replaced by a fresh, active one, since an
		// earlier crash may have shown the panel or deactivated the button through destroyButtons.
		gui.levelFailedPanel.SetActive(false);
		gui.buttons = new[] { new GameObject("Gas") };
		onCollisionEnter(new Collision { gameObject = new GameObject(what) { tag = tag } });
		Console.WriteLine($"{what}: failed panel {gui.levelFailedPanel.activeSelf}, button {gui.buttons[0].activeSelf}");
	}
}
