/*
 * Drives the opponent in one duel. On Start it picks one of nine characters, takes that
 * character's animator controller from the player, and loads its ready, attack and weapon sounds.
 * It then waits a random 1.5 to 4 seconds and signals. If the player does not answer within
 * player.toBeat seconds, it strikes, makes the player lose and wins. From the charge state, it
 * instead hands the win to the player once the player reaches wait.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
  public enum State
  {
    idle,
    ready,
    charge,
    end
  }

  public State curState;
  public PlayerController player;
  public AudioSource[] sfxPlayer;
  public int enemyType;
  private Animator anim;
  private float signalWait;
  private float strikeWait;
  // The weapon sound of each character, in getCharacter's order.
  private string[] weapon = { "blunt", "gun", "sword", "sword", "blunt", "sword", "blunt", "sword", "sword" };

  void Start()
  {
    // The int Range leaves out 9, so enemyType runs from 0 to 8, one value for each entry of
    // weapon.
    enemyType = Random.Range(0, 9);
    anim = GetComponent<Animator>();
    anim.runtimeAnimatorController = player.getCharacter(enemyType);
    anim.SetInteger("State", 0);
    string unit = anim.runtimeAnimatorController.name;
    sfxPlayer = GetComponents<AudioSource>();
    foreach (AudioSource asource in sfxPlayer)
    {
      asource.rolloffMode = AudioRolloffMode.Linear;
    }
    sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_" + unit, typeof(AudioClip));
    sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_" + unit, typeof(AudioClip));
    sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/" + weapon[enemyType], typeof(AudioClip));
    curState = State.idle;
    signalWait = Random.Range(1.5f, 4f);
  }

  void Update()
  {
    switch (curState)
    {
      case State.idle:
        signalWait -= Time.deltaTime;
        if (signalWait <= 0f)
        {
          curState = State.ready;
          anim.SetInteger("State", 1);
          sfxPlayer[0].Play();
          // A Hints setting of 2 keeps the tap hint hidden, which the duel test with Hints 2
          // expects.
          player.showTap = PlayerPrefs.GetInt("Hints") != 2;
        }
        break;
      case State.ready:
        // The player has toBeat seconds to tap before the enemy strikes.
        strikeWait += Time.deltaTime;
        if (strikeWait >= player.toBeat)
        {
          sfxPlayer[1].Play();
          player.Lose();
          Win();
        }
        break;
      // This state is only entered from outside this class. Once the player is in wait, it ends
      // the duel as the enemy's loss.
      case State.charge:
        if (player.curState == PlayerController.State.wait)
        {
          curState = State.end;
          anim.SetInteger("State", 4);
          anim.SetBool("isWinner", false);
          player.Win();
        }
        break;
    }
  }

  public void Win()
  {
    curState = State.end;
    anim.SetInteger("State", 4);
    anim.SetBool("isWinner", true);
  }
}
