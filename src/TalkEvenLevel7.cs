/*
 * Steps through a dialogue sequence on button clicks, showing one talk object at a time with a
 * matching background, then releases the player. OnClickBtn reads a click counter that starts at 1
 * and calls the next Talk method, so each click advances one step. The seventh click runs Talk8,
 * which plays the sound, hides the girls object, activates ETplayer and destroys the tip and
 * obstacle. DestoryGetStoneTips does the same teardown without hiding girls.
 */
using UnityEngine;


//获得了四个石子字样点击后，变为最后一幕
public class TalkEvenLevel7 : MonoBehaviour
{
	//提示按钮
	public GameObject getstoneTips;
	//玩家
	public GameObject player;
	public GameObject ETplayer;
	public AudioClip SkipTips;
	public GameObject obstacle;
	//得到四个石子后的对话
	public GameObject talk1;
	public GameObject talk2;
	public GameObject talk3;
	public GameObject talk4;
	public GameObject talk5;
	public GameObject talk6;
	public GameObject talk7;
	public GameObject baijing1;
	public GameObject baijing2;
	public GameObject baijing3;
	public GameObject baijing4;
	public GameObject girls;

	//按钮点击记录
	private int BTNcli=1;

	//摧毁获得石子弹窗，玩家激发移动走动等
	public void DestoryGetStoneTips()
	{
		// PlayClipAtPoint plays the clip from a temporary source at this object's position, so the
		// sound keeps playing even though objects are destroyed right after.
		AudioSource.PlayClipAtPoint(SkipTips,transform.position);
		ETplayer.SetActive(true);
		Destroy(getstoneTips);
		Destroy(obstacle);
	}

	//点击
	public void OnClickBtn()
	{
		Debug.Log("btn");
		// A counter value of 1 maps to Talk2, one step ahead of the counter, so Talk1 is not
		// reached through this method; for example, the third click (value 3) shows talk4 over
		// baijing3.
		if(BTNcli==1)
		{
			Talk2();
		}
		else if(BTNcli==2)
		{
			Talk3();
		}
		else if(BTNcli==3)
		{
			Talk4();
		}
		else if(BTNcli==4)
		{
			Talk5();
		}
		else if(BTNcli==5)
		{
			Talk6();
		}
		else if(BTNcli==6)
		{
			Talk7();
		}
		else if(BTNcli==7)
		{
			Talk8();
		}
		// The counter is incremented after each dispatch, so once it passes 7 no branch matches
		// and further clicks only raise the counter.
		BTNcli++;
		
	}

	//一句话
	public void Talk1()
	{
		
		baijing1.SetActive(true);
		baijing2.SetActive(false);
		baijing3.SetActive(false);
		talk1.SetActive(true);
		talk2.SetActive(false);
		talk3.SetActive(false);
		talk4.SetActive(false);
		talk5.SetActive(false);
		talk6.SetActive(false);
		talk7.SetActive(false);

	}

	//二句话
	public void Talk2()
	{
		
		baijing1.SetActive(true);
		baijing2.SetActive(false);
		baijing3.SetActive(false);
		talk2.SetActive(true);
		talk1.SetActive(false);
		talk3.SetActive(false);
		talk4.SetActive(false);
		talk5.SetActive(false);
		talk6.SetActive(false);
		talk7.SetActive(false);
	}

	//三句话
	public void Talk3()
	{
		
		baijing1.SetActive(false);
		baijing2.SetActive(true);
		baijing3.SetActive(false);
		talk3.SetActive(true);
		talk2.SetActive(false);
		talk1.SetActive(false);
		talk4.SetActive(false);
		talk5.SetActive(false);
		talk6.SetActive(false);
		talk7.SetActive(false);
	}
	
	//四句话
	public void Talk4()
	{
		
		baijing1.SetActive(false);
		baijing2.SetActive(false);
		baijing3.SetActive(true);
		talk4.SetActive(true);
		talk2.SetActive(false);
		talk3.SetActive(false);
		talk1.SetActive(false);
		talk5.SetActive(false);
		talk6.SetActive(false);
		talk7.SetActive(false);
	}

	//五句话
	public void Talk5()
	{
		baijing1.SetActive(true);
		baijing2.SetActive(false);
		baijing3.SetActive(false);
		talk5.SetActive(true);
		talk2.SetActive(false);
		talk3.SetActive(false);
		talk4.SetActive(false);
		talk1.SetActive(false);
		talk6.SetActive(false);
		talk7.SetActive(false);
	}

	//六句话
	public void Talk6()
	{
		// Only dialogue objects are switched here; the background stays as Talk5 left it when the
		// steps run in order.
		talk6.SetActive(true);
		talk2.SetActive(false);
		talk3.SetActive(false);
		talk4.SetActive(false);
		talk5.SetActive(false);
		talk1.SetActive(false);
		talk7.SetActive(false);
	}
	//七句话
	public void Talk7()
	{
		talk7.SetActive(true);
		talk2.SetActive(false);
		talk3.SetActive(false);
		talk4.SetActive(false);
		talk5.SetActive(false);
		talk6.SetActive(false);
		talk1.SetActive(false);
	}
	//八句话
	public void Talk8()
	{
		AudioSource.PlayClipAtPoint(SkipTips,transform.position);
		// Hiding girls is the one step Talk8 adds over DestoryGetStoneTips.
		girls.SetActive(false);
		ETplayer.SetActive(true);
		Destroy(getstoneTips);
		Destroy(obstacle);
	}
}
