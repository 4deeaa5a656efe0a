/*
 * Builds the end-of-level score text on Awake, adding 250 per gem, 500 per enemy kill and 1500 per
 * boss kill to spmaster.score, e.g. 4 gems and 3 kills give 2500.
 */
using UnityEngine;
using System.Collections;

public class endstatsguisp : MonoBehaviour
{
 public int levelscore;
 public bool able;
 public string nextscene;

public string stats;

 public virtual void Awake () {
  Screen.showCursor=true;
  if(mpmaster.web)
transform.position=new Vector3(.5f,.55f,0);

spmaster.score=spmaster.score+(0)+(spmaster.gemcount*250)+(spmaster.enemykill*500)+(spmaster.bosskills*1500);

stats="Time bonus:  "+0+" Points"+"\nGems collected : "+spmaster.gemcount+"\nEnemies destroyed : "+spmaster.enemykill;

  // Level 12 shows no boss kill line.
  if(spmaster.level!=12)
      stats=stats+"\nBoss Kills : "+spmaster.bosskills+"\n\n Total score:  "+spmaster.score;

      if(spmaster.level==12)
      stats=stats+"\n\n Total score:  "+spmaster.score;
  
 guiText.text=stats;
 }
	
 public virtual IEnumerator Start () {
  // able turns true three seconds after Start.
  yield return new WaitForSeconds(3);
  able=true;
 }
	

 public virtual void Main() {
 }
}
