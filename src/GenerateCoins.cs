/*
 * Spawns sets of prefab copies on a fixed timer. Start schedules CreateObstacle, and each call
 * picks a mode from the Coin_Num string. In "logic" mode it spawns all 104 prefabs once. In the
 * "1a", "2a" and "3a" modes it spawns a leading run of the object fields on about two ticks in
 * three, and sometimes a longer run. Each tick that spawns also writes the static
 * MoveScript.randomy_clone_coin and MoveScript.add fields, so the MoveScript values always match
 * the latest spawn.
 */
using UnityEngine;

/// <summary>
/// The object_N fields are prefab references set in the Inspector. Unity's Instantiate fails on an
/// unassigned reference, so every field that the current Coin_Num mode reaches must be filled in:
/// 104 fields for "logic", 21 for "1a", 10 for "2a" and 36 for "3a".
/// </summary>
public class GenerateCoins : MonoBehaviour {
	public GameObject object_1;
	public GameObject object_2;
	public GameObject object_3;
	public GameObject object_4;
	public GameObject object_5;
	public GameObject object_6;
	public GameObject object_7;
	public GameObject object_8;
	public GameObject object_9;
	public GameObject object_10;
	public GameObject object_11;
	public GameObject object_12;
	public GameObject object_13;
	public GameObject object_14;
	public GameObject object_15;
	public GameObject object_16;
	public GameObject object_17;
	public GameObject object_18;
	public GameObject object_19;
	public GameObject object_20;
	public GameObject object_21;
	public GameObject object_22;
	public GameObject object_23;
	public GameObject object_24;
	public GameObject object_25;
	public GameObject object_26;
	public GameObject object_27;
	public GameObject object_28;
	public GameObject object_29;
	public GameObject object_30;
	public GameObject object_31;
	public GameObject object_32;
	public GameObject object_33;
	public GameObject object_34;
	public GameObject object_35;
	public GameObject object_36;
	public GameObject object_37;
	public GameObject object_38;
	public GameObject object_39;
	public GameObject object_40;
	public GameObject object_41;
	public GameObject object_42;
	public GameObject object_43;
	public GameObject object_44;
	public GameObject object_45;
	public GameObject object_46;
	public GameObject object_47;
	public GameObject object_48;
	public GameObject object_49;
	public GameObject object_50;
	public GameObject object_51;
	public GameObject object_52;
	public GameObject object_53;
	public GameObject object_54;
	public GameObject object_55;
	public GameObject object_56;
	public GameObject object_57;
	public GameObject object_58;
	public GameObject object_59;
	public GameObject object_60;
	public GameObject object_61;
	public GameObject object_62;
	public GameObject object_63;
	public GameObject object_64;
	public GameObject object_65;
	public GameObject object_66;
	public GameObject object_67;
	public GameObject object_68;
	public GameObject object_69;
	public GameObject object_70;
	public GameObject object_71;
	public GameObject object_72;
	public GameObject object_73;
	public GameObject object_74;
	public GameObject object_75;
	public GameObject object_76;
	public GameObject object_77;
	public GameObject object_78;
	public GameObject object_79;
	public GameObject object_80;
	public GameObject object_81;
	public GameObject object_82;
	public GameObject object_83;
	public GameObject object_84;
	public GameObject object_85;
	public GameObject object_86;
	public GameObject object_87;
	public GameObject object_88;
	public GameObject object_89;
	public GameObject object_90;
	public GameObject object_91;
	public GameObject object_92;
	public GameObject object_93;
	public GameObject object_94;
	public GameObject object_95;
	public GameObject object_96;
	public GameObject object_97;
	public GameObject object_98;
	public GameObject object_99;
	public GameObject object_100;
	public GameObject object_101;
	public GameObject object_102;
	public GameObject object_103;
	public GameObject object_104;
	/// <summary>
	/// This is the number of seconds between CreateObstacle calls. It is read only once, in Start,
	/// so changing it at runtime does not change the schedule.
	/// </summary>
	public float prefabRate;
	/// <summary>
	/// Being static, this flag is shared by every GenerateCoins component and is not reset when a
	/// new component starts.
	/// </summary>
	public static bool LogicSetDue = true;
	/// <summary>
	/// The default "0" matches no branch in CreateObstacle, so a component left at this value only
	/// draws random numbers and never spawns anything.
	/// </summary>
	public string Coin_Num = "0";
	/// <summary>
	/// This value is redrawn on every tick before any branch runs. A value of 0 makes the "1a",
	/// "2a" and "3a" modes skip that tick.
	/// </summary>
	private int randomNum;
	/// <summary>
	/// This second draw decides whether the longer run is spawned and what MoveScript.add is set
	/// to.
	/// </summary>
	private int random_add_sub;
	void Start()
	{
		// The method is found by its string name, so renaming CreateObstacle stops the spawning
		// without a compile error. The first call comes after 1.0 second, and later calls follow
		// every prefabRate seconds.
		InvokeRepeating("CreateObstacle", 1.0f, prefabRate);
		randomNum = 0;
	}

	void Update()
	{
	}

	/// <summary>
	/// Runs once per timer tick. It draws randomNum and then takes the first branch whose condition
	/// holds. The "logic" branch is checked first, so while LogicSetDue is true a "logic" component
	/// never falls through to the other modes.
	/// </summary>
	void CreateObstacle()
	{
		// The integer overload of Random.Range leaves out the upper bound, so this gives 0, 1 or
		// 2, each with chance 1/3.
		randomNum = Random.Range(0, 3);

		// LogicSetDue is static, so the one-shot spawn below happens once per run across every
		// GenerateCoins instance, not once per component. Coin_Num is compared by exact string
		// value, so any other text matches no branch and spawns nothing.
		if (LogicSetDue && Coin_Num == "logic")
		{
			Instantiate(object_1);
			Instantiate(object_2);
			Instantiate(object_3);
			Instantiate(object_4);
			Instantiate(object_5);
			Instantiate(object_6);
			Instantiate(object_7);
			Instantiate(object_8);
			Instantiate(object_9);
			Instantiate(object_10);
			Instantiate(object_11);
			Instantiate(object_12);
			Instantiate(object_13);
			Instantiate(object_14);
			Instantiate(object_15);
			Instantiate(object_16);
			Instantiate(object_17);
			Instantiate(object_18);
			Instantiate(object_19);
			Instantiate(object_20);
			Instantiate(object_21);
			Instantiate(object_22);
			Instantiate(object_23);
			Instantiate(object_24);
			Instantiate(object_25);
			Instantiate(object_26);
			Instantiate(object_27);
			Instantiate(object_28);
			Instantiate(object_29);
			Instantiate(object_30);
			Instantiate(object_31);
			Instantiate(object_32);
			Instantiate(object_33);
			Instantiate(object_34);
			Instantiate(object_35);
			Instantiate(object_36);
			Instantiate(object_37);
			Instantiate(object_38);
			Instantiate(object_39);
			Instantiate(object_40);
			Instantiate(object_41);
			Instantiate(object_42);
			Instantiate(object_43);
			Instantiate(object_44);
			Instantiate(object_45);
			Instantiate(object_46);
			Instantiate(object_47);
			Instantiate(object_48);
			Instantiate(object_49);
			Instantiate(object_50);
			Instantiate(object_51);
			Instantiate(object_52);
			Instantiate(object_53);
			Instantiate(object_54);
			Instantiate(object_55);
			Instantiate(object_56);
			Instantiate(object_57);
			Instantiate(object_58);
			Instantiate(object_59);
			Instantiate(object_60);
			Instantiate(object_61);
			Instantiate(object_62);
			Instantiate(object_63);
			Instantiate(object_64);
			Instantiate(object_65);
			Instantiate(object_66);
			Instantiate(object_67);
			Instantiate(object_68);
			Instantiate(object_69);
			Instantiate(object_70);
			Instantiate(object_71);
			Instantiate(object_72);
			Instantiate(object_73);
			Instantiate(object_74);
			Instantiate(object_75);
			Instantiate(object_76);
			Instantiate(object_77);
			Instantiate(object_78);
			Instantiate(object_79);
			Instantiate(object_80);
			Instantiate(object_81);
			Instantiate(object_82);
			Instantiate(object_83);
			Instantiate(object_84);
			Instantiate(object_85);
			Instantiate(object_86);
			Instantiate(object_87);
			Instantiate(object_88);
			Instantiate(object_89);
			Instantiate(object_90);
			Instantiate(object_91);
			Instantiate(object_92);
			Instantiate(object_93);
			Instantiate(object_94);
			Instantiate(object_95);
			Instantiate(object_96);
			Instantiate(object_97);
			Instantiate(object_98);
			Instantiate(object_99);
			Instantiate(object_100);
			Instantiate(object_101);
			Instantiate(object_102);
			Instantiate(object_103);
			Instantiate(object_104);

			// Clearing the flag here stops this full set from spawning again on later ticks until
			// something sets LogicSetDue back to true.
			LogicSetDue = false;
			// After the full set is spawned, this shared vertical value is reset to 0 for whatever
			// reads it next.
			MoveScript.randomy_clone_coin = 0f;
			randomNum = 0;
		}
		else if (Coin_Num == "1a" )
		{
		
			// Only randomNum values 1 and 2 pass, so about two ticks in three spawn in this mode.
			if (randomNum!=0)
			{

				// This is drawn before the fixed run is spawned, but it is only used afterwards.
				random_add_sub = Random.Range(0, 3);

				Instantiate(object_1);
				Instantiate(object_2);
				Instantiate(object_3);
				Instantiate(object_4);
				Instantiate(object_5);
				Instantiate(object_6);
				Instantiate(object_7);
				Instantiate(object_8);
				Instantiate(object_9);
				Instantiate(object_10);
				Instantiate(object_11);
				Instantiate(object_12);
				Instantiate(object_13);
				Instantiate(object_14);
			
				
				
				// Example: random_add_sub = 2 spawns object_1 to object_21 (21 copies). A value of
				// 0 stops at object_14 (14 copies).
				if (random_add_sub != 0)
				{
					Instantiate(object_15);
					Instantiate(object_16);
					Instantiate(object_17);
					Instantiate(object_18);
					Instantiate(object_19);
					Instantiate(object_20);
					Instantiate(object_21);
				}
				
				// The integer result, 0, 1 or 2, is stored in a float field, so the value is
				// always a whole number and never a fraction in between.
				MoveScript.randomy_clone_coin = Random.Range(0, 3);
				// MoveScript.add is true exactly when the extra run was skipped, which happens on
				// one spawning tick in three.
				if (random_add_sub == 0)
				{
					MoveScript.add = true;
				}
				else
				{
					MoveScript.add = false;
				}
			}
		}
		else if (Coin_Num == "2a" )
		{
			// This mode has no extra run: every spawning tick makes the same 10 copies, object_1
			// to object_10.
			if (randomNum!=0)
			{
				Instantiate(object_1);
				Instantiate(object_2);
				Instantiate(object_3);
				Instantiate(object_4);
				Instantiate(object_5);
				Instantiate(object_6);
				Instantiate(object_7);
				Instantiate(object_8);
				Instantiate(object_9);
				Instantiate(object_10);

				// Here randomy_clone_coin is drawn before random_add_sub, the reverse of the "1a"
				// and "3a" order. That changes which random values each field receives.
				MoveScript.randomy_clone_coin = Random.Range(0, 3);

				random_add_sub = Random.Range(0, 3);

				// In this mode random_add_sub only sets MoveScript.add and does not change how
				// many copies are spawned.
				if (random_add_sub == 0)
				{
					MoveScript.add = true;
				}
				else
				{
					MoveScript.add = false;
				}
			}

		}
		else if (Coin_Num =="3a")
		{
			// Like "1a", this mode spawns nothing when randomNum is 0.
			if (randomNum != 0)
			{
				random_add_sub = Random.Range(0, 3);

				Instantiate(object_1);
				Instantiate(object_2);
				Instantiate(object_3);
				Instantiate(object_4);
				Instantiate(object_5);
				Instantiate(object_6);
				Instantiate(object_7);
				Instantiate(object_8);
				Instantiate(object_9);
				Instantiate(object_10);
				Instantiate(object_11);
				Instantiate(object_12);
				Instantiate(object_13);
				Instantiate(object_14);
				Instantiate(object_15);
				Instantiate(object_16);
				Instantiate(object_17);
				Instantiate(object_18);
				Instantiate(object_19);
				Instantiate(object_20);
				Instantiate(object_21);

				// Example: random_add_sub = 1 spawns object_1 to object_36 (36 copies). A value of
				// 0 spawns only object_1 to object_21 (21 copies).
				if (random_add_sub != 0)
				{
					Instantiate(object_22);
					Instantiate(object_23);
					Instantiate(object_24);
					Instantiate(object_25);
					Instantiate(object_26);
					Instantiate(object_27);
					Instantiate(object_28);
					Instantiate(object_29);
					Instantiate(object_30);
					Instantiate(object_31);
					Instantiate(object_32);
					Instantiate(object_33);
					Instantiate(object_34);
					Instantiate(object_35);
					Instantiate(object_36);
				}
				MoveScript.randomy_clone_coin = Random.Range(0, 3);
				// As in "1a", MoveScript.add is true only on the short-run ticks, so the flag and
				// the spawn count always agree.
				if (random_add_sub == 0)
				{
					MoveScript.add = true;
				}
				else
				{
					MoveScript.add = false;
				}

			}
		}

	}


}
