/*
 * Keeps the player's progress in Unity PlayerPrefs through a lazily created singleton component:
 * currency as a float, a few int flags, and several lists of strings per car. Each list is saved
 * by serializing it with BinaryFormatter into a MemoryStream and storing the bytes as a Base64
 * string under a fixed key. Loading reverses that, and when the key is missing it fills in
 * defaults and saves them at once. The Store methods write whatever the in-memory list holds, so
 * calling a Store before its Load saves the empty initial list. Power-ups are dictionaries per car
 * in memory but are stored as a nested list of four cars by three power-ups.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

/// <summary>
/// Shared: Store the data in the Prefs and manage the data
/// </summary>
public class Shared : MonoBehaviour {

	/// <summary>
	/// Backing field for Instance; in the code here only the Instance getter assigns it.
	/// </summary>
	private static Shared instance;


	/// <summary>
	/// Store the Currency
	/// </summary>
	public float currency = 0f;
	public bool isFBLogIn = false;
	/// <summary>
	/// One entry per car. When no saved data exists, LoadData fills it with "0", "25000", "50000"
	/// and "100000", and unlockCars sets every entry to "0".
	/// </summary>
	public List<string> carLocked = new List<string>();
	/// <summary>
	/// Holds the colors of the car most recently passed to loadCarColor and is replaced on each
	/// load, so storeCarColor must be given the same car id to write them back under the right key.
	/// </summary>
	public List<string> carColor = new List<string>();
	public  string env = "01";

	//used for car development
	public List<string> carVelocity  = new List<string>();
	/// <summary>
	/// Like carVelocity and carBraking, this is filled by its Load method with one string per car
	/// (four by default) and replaced outright by unlockSpeedHandlingBrake.
	/// </summary>
	public List<string> carHandling  = new List<string>();
	public List<string> carBraking  = new List<string>();

	/// <summary>
	/// Stores the given int as is under a fixed key; nothing here limits it to 0 or 1.
	/// </summary>
	public void removeAdsDone(int isUnlock){
		
		PlayerPrefs.SetInt("removeAds112",isUnlock);
	}
	/// <summary>
	/// Returns 0 when the flag was never written.
	/// </summary>
	public int isRemoveAdsDone(){
		
		return PlayerPrefs.GetInt("removeAds112",0);
	}

	/// <summary>
	/// Same pattern as removeAdsDone, under a separate key that isUnlockDone reads.
	/// </summary>
	public void unlockDone(int isUnlock){
		
		PlayerPrefs.SetInt("unlockAll112",isUnlock);
	}
	public int isUnlockDone(){
		
		return PlayerPrefs.GetInt("unlockAll112",0);
	}


	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>The instance.</value>
	public static Shared Instance
	{
		// Unity's overloaded null check also treats a destroyed component as null, so once that
		// GameObject is destroyed the next access builds a fresh one with initializer values and
		// nothing loaded.
		get
		{
			if (instance == null)
			{
				// The first access creates a GameObject named Shared and attaches this component;
				// its fields keep their initializer values until the Load methods run.
				var go = new GameObject("Shared");
				instance = go.AddComponent<Shared>();
			}

			return instance;
		}
	}
		
    /// <summary>
    /// Loads the score.
    /// </summary>
    public void LoadScore ()
	{
		// Reads the saved currency and falls back to 5000 when the key is missing; SaveScore
		// writes it back under the same key.
		currency = PlayerPrefs.GetFloat ("dollar",5000f);
	}

	/// <summary>
	/// Saves the score.
	/// </summary>
	public void SaveScore ()
	{
		PlayerPrefs.SetFloat ("dollar", currency);
	}
	/// <summary>
	/// Loads the carBraking.
	/// </summary>
	public void LoadCarBraking ()
	{
		
		// This variable is set before each BinaryFormatter use in this class so that the Mono
		// runtime serializes through reflection.
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");

		// A null default makes a missing key return null, and IsNullOrEmpty below treats that the
		// same as an empty stored string.
		string isCarBrakingSrting = PlayerPrefs.GetString("carbraking112",null);

		if(!string.IsNullOrEmpty(isCarBrakingSrting))
		{
			BinaryFormatter bformatter = new BinaryFormatter();
			MemoryStream readStream = new MemoryStream(System.Convert.FromBase64String(isCarBrakingSrting));
			// Replaces the field with the deserialized list, so anything holding the old list
			// reference does not see the loaded values. A stored string that is not valid Base64
			// makes FromBase64String throw.
			carBraking = (List<string>)bformatter.Deserialize(readStream);

		}
		else
		{
			// With no saved data, the four defaults are appended to the current list, which is
			// empty if nothing else has filled it. They are saved at once so the next load takes
			// the deserializing branch.
			carBraking.Add("0.01");
			carBraking.Add("0.01");
			carBraking.Add("0.01");
			carBraking.Add("0.01");

			BinaryFormatter bformatter1 = new BinaryFormatter();
			MemoryStream writeStream = new MemoryStream();

			bformatter1.Serialize(writeStream, carBraking);
			// PlayerPrefs only holds strings here, so the serialized bytes are stored as Base64.
			PlayerPrefs.SetString("carbraking112", System.Convert.ToBase64String(writeStream.GetBuffer()));
		}
	}

	/// <summary>
	/// Writes the current carBraking list, whatever its length, under the key LoadCarBraking reads.
	/// </summary>
	public void StoreCarBraking(){
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		BinaryFormatter bformatter2 = new BinaryFormatter();
		MemoryStream writeStream1 = new MemoryStream();
		bformatter2.Serialize(writeStream1, carBraking);
		PlayerPrefs.SetString("carbraking112", System.Convert.ToBase64String(writeStream1.GetBuffer()));
	}

	/// <summary>
	/// Loads the carHandling.
	/// </summary>
	public void LoadCarHandling ()
	{

		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");

		string isCarHandlingSrting = PlayerPrefs.GetString("carhandling112",null);

		// Same round trip as LoadCarBraking, under the handling key.
		if(!string.IsNullOrEmpty(isCarHandlingSrting))
		{
			BinaryFormatter bformatter = new BinaryFormatter();
			MemoryStream readStream = new MemoryStream(System.Convert.FromBase64String(isCarHandlingSrting));
			carHandling = (List<string>)bformatter.Deserialize(readStream);

		}
		else
		{
			// The default handling is 9.9 for each of the four cars, saved at once just as in
			// LoadCarBraking.
			carHandling.Add("9.9");
			carHandling.Add("9.9");
			carHandling.Add("9.9");
			carHandling.Add("9.9");

			BinaryFormatter bformatter1 = new BinaryFormatter();
			MemoryStream writeStream = new MemoryStream();

			bformatter1.Serialize(writeStream, carHandling);
			PlayerPrefs.SetString("carhandling112", System.Convert.ToBase64String(writeStream.GetBuffer()));
		}
	}

	/// <summary>
	/// Writes the current carHandling list under the key LoadCarHandling reads.
	/// </summary>
	public void StoreCarHandling(){
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		BinaryFormatter bformatter2 = new BinaryFormatter();
		MemoryStream writeStream1 = new MemoryStream();
		bformatter2.Serialize(writeStream1, carHandling);
		PlayerPrefs.SetString("carhandling112", System.Convert.ToBase64String(writeStream1.GetBuffer()));
	}

	/// <summary>
	/// Loads the carVelocity.
	/// </summary>
	public void LoadCarVelocity ()
	{

		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");

		string isCarVelocitySrting = PlayerPrefs.GetString("carvelocity112",null);

		// Same round trip as the other stat lists, under the velocity key.
		if(!string.IsNullOrEmpty(isCarVelocitySrting))
		{
			BinaryFormatter bformatter = new BinaryFormatter();
			MemoryStream readStream = new MemoryStream(System.Convert.FromBase64String(isCarVelocitySrting));
			carVelocity = (List<string>)bformatter.Deserialize(readStream);

		}
		else
		{
			// The velocity defaults differ per car: 0.825 for the first two, then 0.935 and 1.045.
			// unlockSpeedHandlingBrake writes values 0.15 higher: 0.975, 0.975, 1.085 and 1.195.
			carVelocity.Add("0.825");
			carVelocity.Add("0.825");
			carVelocity.Add("0.935");
			carVelocity.Add("1.045");

			BinaryFormatter bformatter1 = new BinaryFormatter();
			MemoryStream writeStream = new MemoryStream();

			bformatter1.Serialize(writeStream, carVelocity);
			PlayerPrefs.SetString("carvelocity112", System.Convert.ToBase64String(writeStream.GetBuffer()));
		}
	}

	/// <summary>
	/// Writes the current carVelocity list under the key LoadCarVelocity reads.
	/// </summary>
	public void StoreCarVelocity(){
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		BinaryFormatter bformatter2 = new BinaryFormatter();
		MemoryStream writeStream1 = new MemoryStream();
		bformatter2.Serialize(writeStream1, carVelocity);
		PlayerPrefs.SetString("carvelocity112", System.Convert.ToBase64String(writeStream1.GetBuffer()));
	}

	/// <summary>
	/// Loads the locked data.
	/// </summary>
	public void LoadData ()
	{

		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");

		string isLockedCarString = PlayerPrefs.GetString("carlocked112",null);

		// Same Base64 and BinaryFormatter round trip as the stat lists, under the locked-cars key.
		if(!string.IsNullOrEmpty(isLockedCarString))
		{
			BinaryFormatter bformatter = new BinaryFormatter();
			MemoryStream readStream = new MemoryStream(System.Convert.FromBase64String(isLockedCarString));
			carLocked = (List<string>)bformatter.Deserialize(readStream);

		}
		else
		{
			//cars locked
			carLocked.Add("0");
			// Four entries, one per car; the first car's entry is "0" from the start.
			carLocked.Add("25000");
			carLocked.Add("50000");
			carLocked.Add("100000");

			BinaryFormatter bformatter1 = new BinaryFormatter();
			MemoryStream writeStream = new MemoryStream();

			bformatter1.Serialize(writeStream, carLocked);
			PlayerPrefs.SetString("carlocked112", System.Convert.ToBase64String(writeStream.GetBuffer()));

		}

	}
	//store the locked array in the pref
	public void StoreData(){
		// Writes carLocked back; unlockCars does the same write after zeroing every entry.
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		BinaryFormatter bformatter2 = new BinaryFormatter();
		MemoryStream writeStream1 = new MemoryStream();
		bformatter2.Serialize(writeStream1, carLocked);
		PlayerPrefs.SetString("carlocked112", System.Convert.ToBase64String(writeStream1.GetBuffer()));

	}

	//handling the car colors
	//loading and storing and changing colors for all the cars
	//store colors for each car using a string
	//each car has 8 colors
	//4 cars each with a unique key
	//each key has a value stored of its color

	/// <summary>
	/// Loads the color of the car.
	/// </summary>
	/// <param name="CurrentCar">Current car.</param>
	public void loadCarColor(string CurrentCar){

		// Each car has its own key made by appending the car id, so car "1" reads "carColor1121".
		string carColorListString = PlayerPrefs.GetString("carColor112"+CurrentCar,null);

		if(!string.IsNullOrEmpty(carColorListString))
		{


			System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
			BinaryFormatter bformatter = new BinaryFormatter();
			MemoryStream readStream = new MemoryStream(System.Convert.FromBase64String(carColorListString));
			carColor = (List<string>)bformatter.Deserialize(readStream);

		}
		else{

			// Unlike the stat lists, this branch creates a fresh list, so colors from a previously
			// loaded car are not carried over. It holds eight entries: four "0", then 1000, 1000,
			// 2000 and 2000.
			carColor = new List<string>();
			carColor.Add("0");
			carColor.Add("0");
			carColor.Add("0");
			carColor.Add("0");
			carColor.Add("1000");
			carColor.Add("1000");
			carColor.Add("2000");
			carColor.Add("2000");

			System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
			BinaryFormatter bformatter1 = new BinaryFormatter();
			MemoryStream writeStream = new MemoryStream();

			bformatter1.Serialize(writeStream, carColor);
			PlayerPrefs.SetString("carColor112"+CurrentCar, System.Convert.ToBase64String(writeStream.GetBuffer()));

		}
	}

	/// <summary>
	/// Writes the in-memory carColor under the given car's key; passing an id other than the one
	/// last loaded copies that car's colors onto another car.
	/// </summary>
	public void storeCarColor(string CurrentCar){

		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");

		BinaryFormatter bformatter = new BinaryFormatter();
		MemoryStream writeStream = new MemoryStream();

		bformatter.Serialize(writeStream, carColor);
		PlayerPrefs.SetString("carColor112"+CurrentCar, System.Convert.ToBase64String(writeStream.GetBuffer()));
	}

	//handling for powerups for nitrous,mines,health boost
	//powerups are stored as a two dimensional list
	//4 cars each with 3 arrays in dictionary
	//keys powerup1-> nitrous,powerup2->mines,powerup3-> health boost
	//each key has a list value {present,number,price}
	//present -> if the powerup is in use or not 0 for not used 1 for used
	//number -> how many items of this type does the player have
	//price -> Since i need this for the garage
	/// <summary>
	/// Stores the power ups.
	/// </summary>
	/// <param name="carsStructure">Cars structure.</param>
	public void storePowerUps(List<Dictionary<string,List<string>>> carsStructure){
		// Turns the dictionaries into a nested list, car by car, in the order powerup1, powerup2,
		// powerup3, which is the layout loadPowerUps indexes into. It needs at least four entries,
		// each with all three keys, or the indexing throws; entries past the fourth are not saved.
		List < List <List <string>>> carPowerUps = new List <List <List <string>>> ();
		//for car1
		List <List <string>> car1PowerUps  = new List <List <string>> ();
		List <List <string>> car2PowerUps = new List <List <string>> ();
		List <List <string>> car3PowerUps = new List <List <string>> ();
		List <List <string>> car4PowerUps = new List <List <string>> ();
		car1PowerUps.Add(carsStructure[0]["powerup1"]);
		car1PowerUps.Add(carsStructure[0]["powerup2"]);
		car1PowerUps.Add(carsStructure[0]["powerup3"]);
		car2PowerUps.Add(carsStructure[1]["powerup1"]);
		car2PowerUps.Add(carsStructure[1]["powerup2"]);
		car2PowerUps.Add(carsStructure[1]["powerup3"]);
		car3PowerUps.Add(carsStructure[2]["powerup1"]);
		car3PowerUps.Add(carsStructure[2]["powerup2"]);
		car3PowerUps.Add(carsStructure[2]["powerup3"]);
		car4PowerUps.Add(carsStructure[3]["powerup1"]);
		car4PowerUps.Add(carsStructure[3]["powerup2"]);
		car4PowerUps.Add(carsStructure[3]["powerup3"]);
		carPowerUps.Add(car1PowerUps);
		carPowerUps.Add(car2PowerUps);
		carPowerUps.Add(car3PowerUps);
		carPowerUps.Add(car4PowerUps);
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		BinaryFormatter bformatter = new BinaryFormatter();
		MemoryStream writeStream = new MemoryStream();
		bformatter.Serialize(writeStream, carPowerUps);
		// Uses the same key as loadPowerUps and unlockPowerups, so it replaces whatever they last
		// wrote.
		PlayerPrefs.SetString("carPowerUps112",System.Convert.ToBase64String(writeStream.GetBuffer()));


	}
	/// <summary>
	/// Loads the power ups.
	/// </summary>
	/// <returns>The power ups.</returns>
	/// <param name="carsStructure">Cars structure.</param>
	public List<Dictionary<string,List<string>>> loadPowerUps(List<Dictionary<string,List<string>>> carsStructure){



		// Appends four dictionaries to the caller's carsStructure and returns that same list, so a
		// list that already holds entries grows rather than being replaced.
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		string carPowerUpsString = PlayerPrefs.GetString("carPowerUps112",null);

		if(!string.IsNullOrEmpty(carPowerUpsString))
		{
			System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
			BinaryFormatter bformatter = new BinaryFormatter();
			MemoryStream readStream = new MemoryStream(System.Convert.FromBase64String(carPowerUpsString));
			// Expects at least four cars with three lists each; shorter stored data makes the
			// indexing below throw ArgumentOutOfRangeException.
			List <List <List <string>>> carsPowerUpsLists = (List<List<List<string>>>)bformatter.Deserialize(readStream);
			List<string> powerup1 = new List<string>();
			List<string> powerup2 = new List<string>();
			List<string> powerup3 = new List<string>();
			Dictionary<string,List<string>> car1PowerUp = new Dictionary<string, List<string>> ();

			//for car 1
			powerup1 = carsPowerUpsLists[0][0];
			powerup2 = carsPowerUpsLists[0][1];
			powerup3 = carsPowerUpsLists[0][2];
			// The dictionaries point at the deserialized inner lists themselves, so edits made
			// through the returned structure are what storePowerUps later saves.
			car1PowerUp = new Dictionary<string, List<string>>();
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);
			carsStructure.Add(car1PowerUp);
			//for car 2
			powerup1 = carsPowerUpsLists[1][0];
			powerup2 = carsPowerUpsLists[1][1];
			powerup3 = carsPowerUpsLists[1][2];
			car1PowerUp = new Dictionary<string, List<string>>();
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);
			carsStructure.Add(car1PowerUp);
			//for car3
			powerup1 = carsPowerUpsLists[2][0];
			powerup2 = carsPowerUpsLists[2][1];
			powerup3 = carsPowerUpsLists[2][2];
			car1PowerUp = new Dictionary<string, List<string>>();
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);
			carsStructure.Add(car1PowerUp);
			//for car4
			powerup1 = carsPowerUpsLists[3][0];
			powerup2 = carsPowerUpsLists[3][1];
			powerup3 = carsPowerUpsLists[3][2];
			car1PowerUp = new Dictionary<string, List<string>>();
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);
			carsStructure.Add(car1PowerUp);




		}
		else{
			//car 1 powerups
			//setting default price will be used later and stored along with the number, on the basis of whether the player unlocks the powerup or increases the number
			List<string> powerup1 = new List<string> ();
			// In the default branch, each of the four cars gets three new lists, each holding
			// "1000", "2000" and "3000".
			List<string> powerup2 = new List<string> ();
			List<string> powerup3 = new List<string> ();
			List <List <string>> car1PowerUps = new List <List <string>> ();
			List <List <List <string>>> carPowerUps = new List <List <List <string>>> ();

			powerup1.Add("1000");
			powerup1.Add("2000");
			powerup1.Add("3000");//nitrous
			powerup2.Add("1000");
			powerup2.Add("2000");
			powerup2.Add("3000");//mine
			powerup3.Add("1000");
			powerup3.Add("2000");
			powerup3.Add("3000");//hp boost
			car1PowerUps.Add(powerup1);
			car1PowerUps.Add(powerup2);
			car1PowerUps.Add(powerup3);
			// The same list objects go into both the nested list that is saved and the dictionary
			// that is returned.
			carPowerUps.Add(car1PowerUps);
			Dictionary<string,List<string>> car1PowerUp = new Dictionary<string, List<string>> ();
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);

			carsStructure.Add(car1PowerUp);

			//car 2 powerups

			car1PowerUp = new Dictionary<string, List<string>> ();
			// Each car gets new list and dictionary objects, so the four cars never share one list
			// instance.
			car1PowerUps = new List <List <string>> ();
			powerup1 = new List<string> ();
			powerup2 = new List<string> ();
			powerup3 = new List<string> ();
			powerup1.Add("1000");
			powerup1.Add("2000");
			powerup1.Add("3000");//nitrous
			powerup2.Add("1000");
			powerup2.Add("2000");
			powerup2.Add("3000");//mine
			powerup3.Add("1000");
			powerup3.Add("2000");
			powerup3.Add("3000");//hp boost
			car1PowerUps.Add(powerup1);
			car1PowerUps.Add(powerup2);
			car1PowerUps.Add(powerup3);
			carPowerUps.Add(car1PowerUps);
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);

			carsStructure.Add(car1PowerUp);

			//car 3 powerups

			car1PowerUp = new Dictionary<string, List<string>> ();
			powerup1 = new List<string> ();
			powerup2 = new List<string> ();
			powerup3 = new List<string> ();
			car1PowerUps = new List <List <string>> ();
			powerup1.Add("1000");
			powerup1.Add("2000");
			powerup1.Add("3000");//nitrous
			powerup2.Add("1000");
			powerup2.Add("2000");
			powerup2.Add("3000");//mine
			powerup3.Add("1000");
			powerup3.Add("2000");
			powerup3.Add("3000");//hp boost
			car1PowerUps.Add(powerup1);
			car1PowerUps.Add(powerup2);
			car1PowerUps.Add(powerup3);
			carPowerUps.Add(car1PowerUps);
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);

			carsStructure.Add(car1PowerUp);

			//car 4 powerups

			car1PowerUp = new Dictionary<string, List<string>> ();
			powerup1 = new List<string> ();
			powerup2 = new List<string> ();
			powerup3 = new List<string> ();

			car1PowerUps = new List <List <string>> ();
			powerup1.Add("1000");
			powerup1.Add("2000");
			powerup1.Add("3000");//nitrous
			powerup2.Add("1000");
			powerup2.Add("2000");
			powerup2.Add("3000");//mine
			powerup3.Add("1000");
			powerup3.Add("2000");
			powerup3.Add("3000");//hp boost
			car1PowerUps.Add(powerup1);
			car1PowerUps.Add(powerup2);
			car1PowerUps.Add(powerup3);
			carPowerUps.Add(car1PowerUps);
			car1PowerUp.Add("powerup1", powerup1);
			car1PowerUp.Add("powerup2",powerup2);
			car1PowerUp.Add("powerup3",powerup3);

			carsStructure.Add(car1PowerUp);
			System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
			BinaryFormatter bformatter = new BinaryFormatter();
			MemoryStream writeStream = new MemoryStream();
			bformatter.Serialize(writeStream, carPowerUps);
			// Saved at once so the next call takes the deserializing branch.
			PlayerPrefs.SetString("carPowerUps112", System.Convert.ToBase64String(writeStream.GetBuffer()));
		}

		return carsStructure;

	}

	//used when the player purchases the vip unlock
	/// <summary>
	/// Unlocks all.
	/// </summary>
	public void unlockAll(){
		// Runs in this order: cars and colors first, then the two level keys set to "no", then
		// every power-up reset, then the raised stat lists.
		unlockCars();
		PlayerPrefs.SetString("level3", "no");
		PlayerPrefs.SetString("level2", "no");
		unlockPowerups();
		unlockSpeedHandlingBrake();

	}


	public void unlockPowerups(){

		List<Dictionary<string,List<string>>> carsStructure = new List<Dictionary<string,List<string>>>();
		//car 1 powerups
		//setting default price will be used later and stored along with the number, on the basis of whether the player unlocks the powerup or increases the number
		List<string> powerup1 = new List<string> ();
		List<string> powerup2 = new List<string> ();
		List<string> powerup3 = new List<string> ();
		List <List <string>> car1PowerUps = new List <List <string>> ();
		Dictionary<string,List<string>> car1PowerUp = new Dictionary<string, List<string>> ();
		List <List <List <string>>> carPowerUps = new List <List <List <string>>> ();

		// Every value of every power-up for all four cars is "0", and the whole nested list
		// replaces whatever was stored under carPowerUps112.
		powerup1.Add("0");//present
		powerup1.Add("0");//number
		powerup1.Add("0");//nitrous
		powerup2.Add("0");//present
		powerup2.Add("0");//number
		powerup2.Add("0");//mine
		powerup3.Add("0");//present
		powerup3.Add("0");//number
		powerup3.Add("0");//hp boost
		car1PowerUps.Add(powerup1);
		car1PowerUps.Add(powerup2);
		car1PowerUps.Add(powerup3);
		carPowerUps.Add(car1PowerUps);
		car1PowerUp.Add("powerup1", powerup1);
		car1PowerUp.Add("powerup2",powerup2);
		car1PowerUp.Add("powerup3",powerup3);
		carsStructure.Add(car1PowerUp);

		//car 2 powerups
		powerup1 = new List<string> ();
		powerup2 = new List<string> ();
		powerup3 = new List<string> ();
		car1PowerUp = new Dictionary<string, List<string>> ();
		car1PowerUps = new List <List <string>> ();

		powerup1.Add("0");
		powerup1.Add("0");
		powerup1.Add("0");//nitrous
		powerup2.Add("0");
		powerup2.Add("0");
		powerup2.Add("0");//mine
		powerup3.Add("0");
		powerup3.Add("0");
		powerup3.Add("0");//hp boost
		car1PowerUps.Add(powerup1);
		car1PowerUps.Add(powerup2);
		car1PowerUps.Add(powerup3);
		carPowerUps.Add(car1PowerUps);
		car1PowerUp.Add("powerup1", powerup1);
		car1PowerUp.Add("powerup2",powerup2);
		car1PowerUp.Add("powerup3",powerup3);
		carsStructure.Add(car1PowerUp);

		//car 3 powerups
		powerup1 = new List<string> ();
		powerup2 = new List<string> ();
		powerup3 = new List<string> ();
		car1PowerUp = new Dictionary<string, List<string>> ();
		car1PowerUps = new List <List <string>> ();

		powerup1.Add("0");
		powerup1.Add("0");
		powerup1.Add("0");//nitrous
		powerup2.Add("0");
		powerup2.Add("0");
		powerup2.Add("0");//mine
		powerup3.Add("0");
		powerup3.Add("0");
		powerup3.Add("0");//hp boost
		car1PowerUps.Add(powerup1);
		car1PowerUps.Add(powerup2);
		car1PowerUps.Add(powerup3);
		carPowerUps.Add(car1PowerUps);
		car1PowerUp.Add("powerup1", powerup1);
		car1PowerUp.Add("powerup2",powerup2);
		car1PowerUp.Add("powerup3",powerup3);
		carsStructure.Add(car1PowerUp);


		//car 4 powerups
		powerup1 = new List<string> ();
		powerup2 = new List<string> ();
		powerup3 = new List<string> ();
		car1PowerUp = new Dictionary<string, List<string>> ();
		car1PowerUps = new List <List <string>> ();

		powerup1.Add("0");
		powerup1.Add("0");
		powerup1.Add("0");//nitrous
		powerup2.Add("0");
		powerup2.Add("0");
		powerup2.Add("0");//mine
		powerup3.Add("0");
		powerup3.Add("0");
		powerup3.Add("0");//hp boost
		car1PowerUps.Add(powerup1);
		car1PowerUps.Add(powerup2);
		car1PowerUps.Add(powerup3);
		carPowerUps.Add(car1PowerUps);
		car1PowerUp.Add("powerup1", powerup1);
		car1PowerUp.Add("powerup2",powerup2);
		car1PowerUp.Add("powerup3",powerup3);
		carsStructure.Add(car1PowerUp);
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		BinaryFormatter bformatter = new BinaryFormatter();
		MemoryStream writeStream = new MemoryStream();
		bformatter.Serialize(writeStream, carPowerUps);
		PlayerPrefs.SetString("carPowerUps112", System.Convert.ToBase64String(writeStream.GetBuffer()));



	}
	//sets all the cars to gold class
	public void unlockSpeedHandlingBrake(){

		// New lists replace the fields, so old list references held elsewhere keep their previous
		// values; each list is then filled and saved under its Load method's key.
		carVelocity = new List<string> ();
		carHandling = new List<string>();
		carBraking = new List<string>();//do not want this being set by prefs


		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		// Braking is 0.0145 for all four cars, against the 0.01 default.
		carBraking.Add("0.0145");
		carBraking.Add("0.0145");
		carBraking.Add("0.0145");
		carBraking.Add("0.0145");

		BinaryFormatter bformatter1 = new BinaryFormatter();
		MemoryStream writeStream = new MemoryStream();

		bformatter1.Serialize(writeStream, carBraking);
		PlayerPrefs.SetString("carbraking112", System.Convert.ToBase64String(writeStream.GetBuffer()));

		carVelocity.Add("0.975");
		carVelocity.Add("0.975");
		carVelocity.Add("1.085");
		carVelocity.Add("1.195");

		BinaryFormatter bformatter2 = new BinaryFormatter();
		MemoryStream writeStream1 = new MemoryStream();

		bformatter2.Serialize(writeStream1, carVelocity);
		PlayerPrefs.SetString("carvelocity112", System.Convert.ToBase64String(writeStream1.GetBuffer()));

		// Handling is 11.9 for all four cars, 2 above the 9.9 default.
		carHandling.Add("11.9");
		carHandling.Add("11.9");
		carHandling.Add("11.9");
		carHandling.Add("11.9");

		BinaryFormatter bformatter3 = new BinaryFormatter();
		MemoryStream writeStream2 = new MemoryStream();

		bformatter3.Serialize(writeStream2, carHandling);
		PlayerPrefs.SetString("carhandling112", System.Convert.ToBase64String(writeStream2.GetBuffer()));


	}

	//used to unlock the cars
	public void unlockCars(){

		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER",  "yes");
		// Zeroes every entry of whatever carColor holds: the list of the car last passed to
		// loadCarColor, or an empty list if none was loaded.
		for(int i=0;i<carColor.Count;i++){

			carColor[i] = "0";


		}



		// Sets each carLocked entry to "0" and writes the zeroed carColor under car key j+1. With
		// four entries, that writes car ids "1" to "4", so those cars end up with identical color
		// lists.
		for(int j = 0;j<carLocked.Count;j++){
			carLocked[j] = "0";
			BinaryFormatter bformatter1 = new BinaryFormatter();
			MemoryStream writeStream = new MemoryStream();

			bformatter1.Serialize(writeStream, carColor);
			PlayerPrefs.SetString("carColor112"+(j+1), System.Convert.ToBase64String(writeStream.GetBuffer()));

		}//opens all the cars


		BinaryFormatter bformatter2 = new BinaryFormatter();
		MemoryStream writeStream1 = new MemoryStream();

		// Saves the zeroed carLocked under the key LoadData reads. If LoadData never ran, the list
		// is empty, the loop above does nothing, and an empty list is saved.
		bformatter2.Serialize(writeStream1, carLocked);
		PlayerPrefs.SetString("carlocked112", System.Convert.ToBase64String(writeStream1.GetBuffer()));



	}

}
