using UnityEngine;
using UnityEngine.SocialPlatforms;

#if UNITY_IOS
using UnityEngine.SocialPlatforms.GameCenter;
#endif
using System;

public class PlayerController : MonoBehaviour
{
  private string _bannerAdUnitId = "YOUR_MOPUB_BANNER_AD_UNIT_ID";
  public SystemLanguage languageOverride = SystemLanguage.English;
  public enum State
  {
	idle,
	charge,
	wait,
	end
  }

  string instruction = "Click!";
  private Animator anim;
  public State curState;
  private Vector2 startPos;
  public Transform endPos;

  public EnemyController enemy;
  public AudioSource[] sfxPlayer;
  private float duration;
  private float victoryWait;
  public bool didWin;
  private bool showScore;
  private bool showAd;
  public bool premature;
  private bool played;
  public bool showTap;
  private string taunt;
  private float reacted;
  public float toBeat;

  private sfx soundPlayer;
  private AudioSource loseSound;
  public bool overRide;
  public int overChar;
  public bool showInter;
  private int _randomInter;
  
  public UILabel rightBubble;
  public UILabel leftBubble;

  public GameObject rightButtons;
  public GameObject leftButtons;
  public UILabel score;
  public UILabel bestR;
  public UILabel bestL;
  public UILabel curR;
  public UILabel curL;
  public UILabel hint;
  public UISprite highR;
  public UISprite highL;
  public UISprite scorR;
  public UISprite scorL;
  public UIButton playR;
  public UIButton playL;
  public UIButton charR;
  public UIButton charL;
  public UIButton menuR;
  public UIButton menuL;
  public Rating rateThis;
  public GameObject impact;
  public UILabel leftStat;
  public UILabel rightStat;
  public UITweener unlock;
  public UISprite portraitUnlock;

  void Start()
  {
    _randomInter = Mathf.CeilToInt(UnityEngine.Random.Range(0f, 5f));
    if (showInter || _randomInter <= 2){
      ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameOver);
    }
    if (languageOverride.ToString() == "English")
    {
      languageOverride = Application.systemLanguage;
    }
    switch (languageOverride.ToString())
    {
      case "Chinese":
        leftButtons.SetActive(true);
        playL.normalSprite = "PlayAgain_N_ZH";
        playL.pressedSprite = "PlayAgain_A_ZH";
        charL.normalSprite = "Characters_N_ZH";
        charL.pressedSprite = "Characters_A_ZH";
        menuL.normalSprite = "Menu_N_ZH";
        menuL.pressedSprite = "Menu_A_ZH";
        highL.spriteName = "HighScore_ZH";
        scorL.spriteName = "ThisScore_ZH";

        leftButtons.SetActive(false);
        rightButtons.SetActive(true);
        playR.normalSprite = "PlayAgain_N_ZH";
        playR.pressedSprite = "PlayAgain_A_ZH";
        charR.normalSprite = "Characters_N_ZH";
        charR.pressedSprite = "Characters_A_ZH";
        menuR.normalSprite = "Menu_N_ZH";
        menuR.pressedSprite = "Menu_A_ZH";
        highR.spriteName = "HighScore_ZH";
        scorR.spriteName = "ThisScore_ZH";
        rightButtons.SetActive(false);
        break;

      case "Russian":
        leftButtons.SetActive(true);
        playL.normalSprite = "PlayAgain_N_RUS";
        playL.pressedSprite = "PlayAgain_A_RUS";
        charL.normalSprite = "Characters_N_RUS";
        charL.pressedSprite = "Characters_A_RUS";
        menuL.normalSprite = "Menu_N_RUS";
        menuL.pressedSprite = "Menu_A_RUS";
        highL.spriteName = "HighScore_RUS";
        scorL.spriteName = "ThisScore_RUS";

        leftButtons.SetActive(false);
        rightButtons.SetActive(true);
        playR.normalSprite = "PlayAgain_N_RUS";
        playR.pressedSprite = "PlayAgain_A_RUS";
        charR.normalSprite = "Characters_N_RUS";
        charR.pressedSprite = "Characters_A_RUS";
        menuR.normalSprite = "Menu_N_RUS";
        menuR.pressedSprite = "Menu_A_RUS";
        highR.spriteName = "HighScore_RUS";
        scorR.spriteName = "ThisScore_RUS";
        rightButtons.SetActive(false);
        break;

    }
    anim = GetComponent<Animator>();
    curState = State.idle;
    startPos = transform.position;
    duration = 0f;
    victoryWait = 1.75f;
	anim.runtimeAnimatorController =  getCharacter (PlayerPrefs.GetInt ("PlayerSelect"));

	if (overRide) {
	 anim.runtimeAnimatorController =  getCharacter (overChar);
	}
	preloadAudio ();
	instruction = "Tap!";
  }

  void OnGUI()
  {
    if (showScore)
    {
      if (showAd)
      {
        MoPubAndroid.createBanner(_bannerAdUnitId, MoPubAdPlacement.MoPubAdPlacementBottom);
        if (showInter || _randomInter <= 2)
        {
          ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameOver);
        }
        else
        {
          rateThis.showRating();
        }
        showAd = false;
      }
    }
  }

  // Update is called once per frame
  void Update()
  {
    hint.text = "[b]" + instruction;
    hint.gameObject.SetActive(showTap);
    if (!didWin)
    {
      score.text = PlayerPrefs.GetInt("Score").ToString();
    }
    switch (curState)
    {
      case State.idle:
        anim.SetInteger("State", 0);
        if (enemy.curState == EnemyController.State.ready)
        {
          reacted += Time.deltaTime;
        }
        if (Input.GetButtonDown("Fire1"))
        {
          switch (enemy.curState)
          {
            case EnemyController.State.idle:
              Lose();
              enemy.Win();
              premature = true;
              played = true;
              break;
            case EnemyController.State.ready:
              enemy.curState = EnemyController.State.charge;
              curState = State.charge;
			  sfxPlayer[1].Play();
              break;
          }

          if (PlayerPrefs.GetInt("Hints") != 1)
          {
            showTap = false;
          }
        }
        break;
      case State.charge:
        showTap = false;
        anim.SetInteger("State", 2);
        if (transform.position != endPos.position)
        {
          transform.position = Vector2.Lerp(startPos, endPos.position, duration / 0.4f);
          duration += Time.deltaTime;
          if (duration > 0.2f)
          {
            if (!played)
            {
              enemy.sfxPlayer[2].Play();
			  sfxPlayer[2].Play();
              playImpact();
            }
            played = true;
          }
        }
        else
        {
          curState = State.wait;
        }
        break;
      case State.wait:
        anim.SetInteger("State", 3);
        break;
      case State.end:
        if (showScore)
        {
          return;
        }
        if (played)
        {
          playEffect();
          played = false;
        }
        if (victoryWait > 0)
        {
          victoryWait -= Time.deltaTime;
          if (premature)
          {
            leftStat.gameObject.SetActive(true);
            leftStat.text = "Early";
            leftStat.color = Color.white;
            leftStat.effectColor = Color.white;
            rightStat.gameObject.SetActive(true);
            rightStat.text = toBeat.ToString("F3")+"s";
            rightStat.color = Color.white;
            rightStat.effectColor = Color.white;
          }
          else
          {
            leftStat.gameObject.SetActive(true);
            leftStat.text = toBeat.ToString("F3")+"s";
            leftStat.color = Color.white;
            leftStat.effectColor = Color.white;
            rightStat.gameObject.SetActive(true);
            rightStat.text = reacted.ToString("F3")+"s";
            if (didWin)
            {
              rightStat.color = Color.green;
              rightStat.effectColor = Color.green;
            }
            else
            {
              rightStat.color = Color.red;
              rightStat.effectColor = Color.red;
            }

          }
        }
        else
        {
          if (didWin)
          {
            Application.LoadLevel("Game");
          }
          else
          {
            score.gameObject.SetActive(false);
            taunt = characterBark(enemy.enemyType);
            if (PlayerPrefs.GetInt("Highscore") < PlayerPrefs.GetInt("Score"))
            {
              PlayerPrefs.SetInt("Highscore", PlayerPrefs.GetInt("Score"));
            }
            if (Social.localUser.authenticated)
            {
              Social.ReportScore(PlayerPrefs.GetInt("Score"), "LEADERBOARD_ID_PLACEHOLDER", success =>
                {
                  return;
                });
            }
            if (premature)
            {
              rightBubble.text = taunt;
              rightBubble.parent.gameObject.SetActive(true);
              bestL.text = PlayerPrefs.GetInt("Highscore").ToString();
              curL.text = PlayerPrefs.GetInt("Score").ToString();
              leftButtons.SetActive(true);
            }
            else
            {
              leftBubble.text = taunt;
              leftBubble.parent.gameObject.SetActive(true);
              bestR.text = PlayerPrefs.GetInt("Highscore").ToString();
              curR.text = PlayerPrefs.GetInt("Score").ToString();
              rightButtons.SetActive(true);

            }
            PlayerPrefs.SetInt("SavedScore", PlayerPrefs.GetInt("Score"));
            PlayerPrefs.SetInt("Score", 0);
            showAd = true;
            showScore = true;
          }


        }
        break;
    }
  }

  public RuntimeAnimatorController getCharacter(int character)
  {
    switch (character)
    {
      case 0: 
        return (RuntimeAnimatorController)Resources.Load("Characters/Chanter/Chanter", typeof(RuntimeAnimatorController));
      case 1: 
        return (RuntimeAnimatorController)Resources.Load("Characters/Hunter/Hunter", typeof(RuntimeAnimatorController));
      case 2: 
        return (RuntimeAnimatorController)Resources.Load("Characters/Exorcist/Exorcist", typeof(RuntimeAnimatorController));
      case 3:
        return (RuntimeAnimatorController)Resources.Load("Characters/Archangel/Archangel", typeof(RuntimeAnimatorController));
      case 4:
        return (RuntimeAnimatorController)Resources.Load("Characters/Demigod/Demigod", typeof(RuntimeAnimatorController));
      case 5:
        return (RuntimeAnimatorController)Resources.Load("Characters/Martyr/Martyr", typeof(RuntimeAnimatorController));
      case 6:
        return (RuntimeAnimatorController)Resources.Load("Characters/Cherub/Cherub", typeof(RuntimeAnimatorController));
      case 7:
        return (RuntimeAnimatorController)Resources.Load("Characters/Spirit/Spirit", typeof(RuntimeAnimatorController));
      case 8:
        return (RuntimeAnimatorController)Resources.Load("Characters/Paladin/Paladin", typeof(RuntimeAnimatorController));
      default: 
        return (RuntimeAnimatorController)Resources.Load("Characters/Exorcist/Exorcist", typeof(RuntimeAnimatorController));
    }
  }

  private void playImpact()
  {
    score.gameObject.SetActive(false);
    impact.SetActive(true);
  }

  private void playEffect()
  {
    Animator anim;

    GameObject scroll = GameObject.Find("scroll");
    scroll.layer = 11;
    scroll.transform.position = new Vector3 (0f, 1.75f, 0f);
    scroll.transform.localScale = new Vector3(0.45f, 0.45f, 0f);
    anim = scroll.GetComponent("Animator") as Animator;
    switch (languageOverride.ToString())
    {
      case "Chinese":
        scroll.GetComponent<Animator>().SetInteger("Language", 1);
        break;
      case "Russian":
        scroll.GetComponent<Animator>().SetInteger("Language", 2);
        break;
      default:
        scroll.GetComponent<Animator>().SetInteger("Language", 0);
        break;
    }
    if (didWin)
    {
      scroll.GetComponent<Animator>().SetBool("didWin", true);
    }
    else
    {
      scroll.GetComponent<Animator>().SetBool("didWin", false);
    }
    anim.SetBool("show", true);
  }

  public void Win()
  {
    curState = State.end;
    anim.SetInteger("State", 4);
    anim.SetBool("isWinner", true);
    didWin = true;
    PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 1);
    showUnlock();
  }

  public void Lose()
  {
    curState = State.end;
    anim.SetInteger("State", 4);
    anim.SetBool("isWinner", false);
    didWin = false;
    loseSound.Play();
  }

  void ProcessAuthentication(bool success)
  {
    if (success)
    {
      Debug.Log("Authenticated");
    }
    else
    {
      Debug.Log("Failed to authenticate");
    }
  }

  void ProcessReport(bool success)
  {
    if (success)
    {
      Debug.Log("Score Posted");
    }
    else
    {
      Debug.Log("Score failed to send");
    }
  }

  public string characterBark(int character)
  {
    string[] placeholder = new string[4];
    int rando = (int)Mathf.Round (UnityEngine.Random.Range (-0.4f, 3.4f));
	switch (languageOverride.ToString ()) {
	case "Portuguese":
	  switch (character) {
	  case 0:
		placeholder [0] = "Eu que fiz isso?";
		placeholder [1] = "Você é mais lento que um alvo parado.";
		placeholder [2] = "Maçãs são alvos fáceis. Vamos tentar cerejas na próxima vez.";
		placeholder [3] = "Pois é, sou só uma garota. Uma garota com duas pistolas e um monte de balas com o seu nome nelas.";
		break;
	  case 1:
		placeholder [0] = "Isso nem valeu meu tempo.";
		placeholder [1] = "'Por que' eu uso um sobretudo? E desde quanto alguém precisa de desculpa para usar um sobretudo?";
		placeholder [2] = "Magia é a muleta dos incompetentes.";
		placeholder [3] = "Eu posso te matar dez vezes enquanto você balança seus dedos e faz sua feitiçaria.";
		break;
	  case 2:
		placeholder [0] = "Não há morte. Apenas espíritos.";
		placeholder [1] = "Pare de tentar olhar por baixo do meu manto!";
		placeholder [2] = "O que foi? Não gosta de um abraço?";
		placeholder [3] = "Que gracinha. Você achou que podia me vencer.";
		break;
	  case 3:
		placeholder [0] = "Posso cantar outra música dessa vez?";
		placeholder [1] = "*hu-hum* Mi mi mi mi mi mi mi miiiii.";
		placeholder [2] = "Preciso parar de cantar no chuveiro. A água quica no meu escudo mágico e espirra para todo o lado.";
		placeholder [3] = "O som que você produz ao cair no chão é lindo.";
		break;
	  case 4:
		placeholder [0] = "Você achou que eu ia te deixar vencer?";
		placeholder [1] = "Você pode culpar a bandeira o quanto quiser. É você que está no chão.";
		placeholder [2] = "Hmpf, volte quando você quiser levar isso à sério.";
		placeholder [3] = "Por uma morte gloriosa!";
		break;
	  case 5:
		placeholder [0] = "Ainda me acha bonitinho?";
		placeholder [1] = "Aposto que você queria que eu te curasse agora.";
		placeholder [2] = "Implore de joelhos. Talvez eu te cure.";
		placeholder [3] = "Achou que ia ser fácil?";
		break;
	  case 6:
		placeholder [0] = "Na verdade eu morro de medo de altura, então eu finjo que estou nadando para não entrar em pânico.";
		placeholder [1] = "Pare de olhar para aí. Meu rosto está aqui em cima.";
		placeholder [2] = "Não estou impressionada.";
		placeholder [3] = "Por acaso você se distraiu com alguma coisa em mim?";
		break;
	  case 7:
		placeholder [0] = "Demigo esmaga homenzinho.";
		placeholder [1] = "Podemos terminar tudo por aqui? Ouvi dizer que há um buffet livre no acampamento.";
		placeholder [2] = "Eu perguntaria se você não viu o que ia te acontecer, mas meu punho fechado é bem perceptível.";
		placeholder [3] = "Me sinto tão... nu.";
		break;
	  case 8:

		placeholder [0] = "This cannon isn't that heavy. We just pretend it is so that we look cool.";
		placeholder [1] = "Does this suit make me look fat?";
		placeholder [2] = "Time to expand the monastery's specimen collection.";
		placeholder [3] = "Were you trying to talk to my cannon?";
		break;
	  }
	  break;
	case "Chinese":
	  switch (character) {
	  case 0:
		placeholder [0] = "这是我干的吗？";
		placeholder [1] = "你反应得比静止/固定目标慢了点。";
		placeholder [2] = "苹果是个简单的目标，下次让我们试试樱桃吧。";
		placeholder [3] = "对，我只是个女孩，一个配有两支手枪和一串上面带有你名字的子弹的女孩。";
		break;
	  case 1:
		placeholder [0] = "你根本不值得我浪费时间在你身上。";
		placeholder [1] = "'我“为什么”穿了一件风衣？有谁穿风衣需要理由吗？";
		placeholder [2] = "魔法是无能的支撑。";
		placeholder [3] = "在你扭动你的东西、变你的戏法的时候，我能杀你十次。";
		break;
	  case 2:
		placeholder [0] = "没有死亡，只有幽灵。";
		placeholder [1] = "别再试图在我的斗篷下偷看。";
		placeholder [2] = "什么…不喜欢拥抱？";
		placeholder [3] = "你觉得你能打败我，这么想真够可爱的了。";
		break;
	  case 3:
		placeholder [0] = "这次我能另唱一首歌吗？";
		placeholder [1] = "*清嗓* Mi mi mi mi mi mi mi miiiii。";
		placeholder [2] = "我得学着不在淋浴的时候唱歌。水往往会从我的魔法盾上弹跳起来。";
		placeholder [3] = "当你倒地的时候，听起来太可爱了。";
		break;
	  case 4:
		placeholder [0] = "以为我会让你赢？";
		placeholder [1] = "你可以怪那个旗帜，什么都行，你是那个在决斗的人。";
		placeholder [2] = "哼，等你认真点的时候再回来吧。";
		placeholder [3] = "为光荣而死。";
		break;
	  case 5:
		placeholder [0] = "还觉得我“可爱”吗？";
		placeholder [1] = "我敢打赌你希望我可以马上治愈你。";
		placeholder [2] = "也许如果你求求我，我可能会为你疗伤。";
		placeholder [3] = "什么，你以为这是一件很容易的事吗？";
		break;
	  case 6:
		placeholder [0] = "其实我相当怕高，所以我假装我是在游泳，这样我就不会恐慌了。";
		placeholder [1] = "在这里，我的脸在这里。";
		placeholder [2] = "我不觉得好笑。";
		placeholder [3] = "你…分心了吗？";
		break;
	  case 7:
		placeholder [0] = "半神会击碎弱小的人类。";
		placeholder [1] = "我们能不能快点把这事结束掉？我听说营地有个自助餐。";
		placeholder [2] = "我想问你是不是没想到会这样，但是我的拳头是相当地明显。";
		placeholder [3] = "我感觉…这么的赤裸裸。";
		break;
	  case 8:
		placeholder [0] = "这个大炮没有那么重。我们只是假装它很重，以便让我们看起来很酷。";
		placeholder [1] = "这套衣服让我看起来很胖吗？";
		placeholder [2] = "该增加修道院的标本收藏了。";
		placeholder [3] = "你刚才是在试图跟我的大炮说话吗？";
		break;
	  }
	  break;
	case "Russian":
	  switch (character) {
	  case 0:
		placeholder [0] = "Это я, что ли, сделала?";
		placeholder [1] = "У тебя реакция медленнее, чем у неподвижной мишени.";
		placeholder [2] = "Яблоки – легкая мишень. Давай в следующий раз попробуем вишни.";
		placeholder [3] = "Да, я - всего лишь девочка. Девочка с двумя пистолетами и кучей пуль с твоим именем на них.";
		break;
	  case 1:
		placeholder [0] = "Мне вряд ли стоит тратить на тебя свое время. ";
		placeholder [1] = "'Почему' я ношу плащ? Неужели кому-то нужен повод для того, чтобы носить плащ? ";
		placeholder [2] = "Магия – поддержка дурачков.";
		placeholder [3] = "Я тебя десять раз убью, пока ты будешь махать своими штучками, наводя на меня какой-нибудь «Ахалай-махалай..».";
		break;
	  case 2:
		placeholder [0] = "Там нет смерти - только духи.";
		placeholder [1] = "Хватит пытаться заглянуть под мой плащ.";
		placeholder [2] = "Что такое... не любишь объятия? ";
		placeholder [3] = "Это так мило, что ты думал, что мог бы меня победить.";
		break;
	  case 3:
		placeholder [0] = "Я могу спеть другую песню в этот раз?";
		placeholder [1] = "*прочищает горло* Ми ми ми ми ми ми ми миииии.";
		placeholder [2] = "Нужно было учиться не петь в душе. Вода, как правило, отскакивает от моего магического щита.";
		placeholder [3] = "Ты, когда падаешь на пол, издаешь такой милый звук.";
		break;
	  case 4:
		placeholder [0] = "Думал, я позволю тебе победить? ";
		placeholder [1] = "Ты можешь обвинять свой флаг, сколько влезет, но на земле-то сейчас - ты.";
		placeholder [2] = "Пфф, вернешься, когда серьезно настроишься.";
		placeholder [3] = "За славную смерть.";
		break;
	  case 5:
		placeholder [0] = "До сих пор думаешь, что я – «милый»?";
		placeholder [1] = "Спорим, ты хотел бы, чтобы я тебя сейчас исцелил. ";
		placeholder [2] = "Возможно, я мог бы тебя исцелить, если бы ты меня хорошо попросил. " ;
		placeholder [3] = "Ты серьезно думал, что это будет легко?";
		break;
	  case 6:
		placeholder [0] = "Я на самом деле очень боюсь высоты, поэтому притворяюсь, что плаваю, чтобы не паниковать.";
		placeholder [1] = "Смотри сюда. Мое лицо здесь.";
		placeholder [2] = "Я не в восторге.";
		placeholder [3] = "Тебя… отвлекли?";
		break;
	  case 7:
		placeholder [0] = "Полубог сокрушил заморыша.";
		placeholder [1] = "Мы можем с этим покончить? Я слышал, в лагере нас ждет фуршет.";
		placeholder [2] = "Если бы ты этого не ждал, я бы спросил, но мой кулак довольно-таки заметный.";
		placeholder [3] = "Я себя чувствую таким… голым.";
		break;
	  case 8:
		placeholder [0] = "Эта пушка совсем не тяжелая. Мы просто делаем вид, что это так, чтобы выглядеть круто.";
		placeholder [1] = "Меня этот костюм не полнит?";
		placeholder [2] = "Время расширить монастырскую коллекцию.";
		placeholder [3] = "Ты пытался поговорить с моим пистолетом?";
		break;
	  }
	  break;
	default:
		switch(character){
		case 0:
		  placeholder [0] = "Did I do that?";
		  placeholder [1] = "You react slower than a stationary target.";
		  placeholder [2] = "Apples are easy targets. Let's try a cherry next time.";
		  placeholder [3] = "Yeah, I'm just a girl. A girl with two pistols and a bunch of bullets with your name on them.";
		  break;
		case 1: 
		  placeholder [0] = "You're barely worth my time.";
		  placeholder [1] = "'Why' I wear a trenchcoat? Does anyone need a reason to wear a trenchcoat?";
		  placeholder [2] = "Magic is the crutch of the inept.";
		  placeholder [3] = "I can kill you ten times while you wriggle your things and cast your hocus pocus.";
		  break;
		case 2: 
		  placeholder [0] = "There is no death, just spirits.";
		  placeholder [1] = "Stop trying to peek under my cloak.";
		  placeholder [2] = "What ... don't like hugs?";
		  placeholder [3] = "It's cute that you thought you could beat me.";
		  break;
		case 3: 
		  placeholder [0] = "Can I sing a different song this time?";
		  placeholder [1] = "*clears throat* Mi mi mi mi mi mi mi miiiii.";
		  placeholder [2] = "I had to learn not to sing in the shower. The water tends to bounce off my magic shield.";
		  placeholder [3] = "When you hit the floor it sounds so cute.";
		  break;
		case 4: 
		  placeholder [0] = "Thought I'd let you win?";
		  placeholder [1] = "You can blame the flag all you want, you're the one on the ground.";
		  placeholder [2] = "Hmpf, come back when you're serious.";
		  placeholder [3] = "For a glorious death.";
		  break;
		case 5:
		  placeholder [0] = "Still think I'm 'cute'?";
		  placeholder [1] = "Bet you wish I could heal you right now.";
		  placeholder [2] = "Maybe if you begged, I might heal you.";
		  placeholder [3] = "What, you thought it was going to be easy?";
		  break;
		case 6: 
		  placeholder [0] = "I'm actually pretty scared of heights, so I pretend I'm swimming so I don't panic.";
		  placeholder [1] = "Up here. My face is up here.";
		  placeholder [2] = "I'm not amused.";
		  placeholder [3] = "Were you ... distracted?";
		  break;
		case 7: 
		  placeholder [0] = "Demigod smash puny human.";
		  placeholder [1] = "Could we get this over with? I heard there is a buffet waiting at camp.";
		  placeholder [2] = "I would ask if you didn't see that coming, but my fist is pretty noticeable.";
		  placeholder [3] = "I feel so... naked.";
		  break;
		case 8: 
		  placeholder [0] = "This cannon isn't that heavy. We just pretend it is so that we look cool.";
		  placeholder [1] = "Does this suit make me look fat?";
		  placeholder [2] = "Time to expand the monastery's specimen collection.";
		  placeholder [3] = "Were you trying to talk to my cannon?";
		  break;
		}
	  break;
	}


    return placeholder[rando];
  }


  public void preloadAudio(){
	//SFX
	soundPlayer = GameObject.Find ("_HoldAll").GetComponent<sfx>();

	sfxPlayer = GetComponents<AudioSource> ();
	foreach (AudioSource asource in sfxPlayer) {
	  asource.rolloffMode = AudioRolloffMode.Linear;
	}
	AudioSource drums = soundPlayer.loadSound ((AudioClip)Resources.Load ("SFX/drum", typeof(AudioClip)), "Sfx");
	drums.rolloffMode = AudioRolloffMode.Linear;
	drums.Play ();
	AudioSource wind = soundPlayer.loadSound ((AudioClip)Resources.Load ("SFX/graveyard_wind", typeof(AudioClip)), "Sfx");
	wind.rolloffMode = AudioRolloffMode.Linear;
	wind.volume = 0.05f;
	wind.Play ();

	loseSound = soundPlayer.loadSound ((AudioClip)Resources.Load ("SFX/youlose", typeof(AudioClip)), "Sfx");
	loseSound.rolloffMode = AudioRolloffMode.Linear;

	switch(overRide ? overChar : PlayerPrefs.GetInt("PlayerSelect"))
	  {
	  case 0:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Chanter",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Chanter",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/blunt",typeof(AudioClip));
		break;
	  case 1:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Hunter",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Hunter",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/gun",typeof(AudioClip));
		break;
	  case 2:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Exorcist",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Exorcist",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/sword",typeof(AudioClip));
		break;
	  case 3:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Archangel",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Archangel",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/sword",typeof(AudioClip));
		break;
	  case 4:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Demigod",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Demigod",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/blunt",typeof(AudioClip));
		break;
	  case 5:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Martyr",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Martyr",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/sword",typeof(AudioClip));
		break;
	  case 6:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Cherub",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Cherub",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/blunt",typeof(AudioClip));
		break;
	  case 7:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Spirit",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Spirit",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/sword",typeof(AudioClip));
		break;
	  case 8:
		//SFX
		sfxPlayer[0].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Ready_Paladin",typeof(AudioClip));
		sfxPlayer[1].clip = (AudioClip)Resources.Load("SFX/UnitSounds/Attack_Paladin",typeof(AudioClip));
		sfxPlayer[2].clip = (AudioClip)Resources.Load("SFX/sword",typeof(AudioClip));
		break;
	  }
  }

  public void goAgain()
  {
    MoPubAndroid.destroyBanner();
    Application.LoadLevel("Game");
    PlayerPrefs.SetInt("Score", 0);
  }

  public void goSelect()
  {
    MoPubAndroid.destroyBanner();
    Application.LoadLevel("PlayerSelect");
    PlayerPrefs.SetInt("Score", 0);
  }

  public void goMenu()
  {
    MoPubAndroid.destroyBanner();
    Application.LoadLevel("MainMenu");
    PlayerPrefs.SetInt("Score", 0);
  }

  private void showUnlock()
  {
    if (PlayerPrefs.GetInt("Score") > PlayerPrefs.GetInt("Highscore"))
    {
      bool didUnlock = true;
      switch (PlayerPrefs.GetInt("Score"))
      {
        case 5:
          portraitUnlock.spriteName = "Chanter_N";
          break;
        case 10:
          portraitUnlock.spriteName = "Martyr_N";
          break;
        case 15:
          portraitUnlock.spriteName = "Cherub_N";
          break;
        case 25:
          portraitUnlock.spriteName = "Archangel_N";
          break;
        case 35:
          portraitUnlock.spriteName = "Demigod_N";
          break;
        case 50:
          portraitUnlock.spriteName = "Paladin_N";
          break;
        default:
          didUnlock = false;
          break;
      }
      if (didUnlock)
      {
        unlock.PlayForward();
      }
    }
  }

}
