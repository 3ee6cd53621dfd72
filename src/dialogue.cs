/*
 * Holds a story's script lines as public string fields on a ScriptableObject, grouped by shared
 * name prefixes with numbered suffixes. Because the fields are public, Unity serializes them, so
 * an asset made from this type stores its own text. The initializers here only supply the values
 * for a newly created asset. Each line is a separate field rather than an array element, so adding
 * a line means adding a field.
 */
using UnityEngine;

public class dialogue : ScriptableObject
{
	void Start()
	{
	}

	void Update()
	{
	}

	/// <summary>
	/// bfdgf stands apart from the numbered groups: it is a single line with no suffix.
	/// </summary>
	public string bfdgf = "Pa I hate you!";
	/// <summary>
	/// The opening group runs from suffix 1 to 5. The sopening and popening groups that follow hold
	/// six lines each.
	/// </summary>
	public string opening1 = "Turn down that devil's music.";
	public string opening2 = "Jazz is the bee's knees, Pa!";
	public string opening3 = "Help me get the trolley running.";
	public string opening4 = "You never listen to me. I keep saying we need a new one.";
	/// <summary>
	/// Three literals are joined with +, and the compiler folds them into one constant: "No. If it
	/// works we keep it. Now turn off that music and help me-." The trailing space in each piece
	/// supplies the gaps.
	/// </summary>
	public string opening5 = "No. " + "If it works we keep it. " + "Now turn off that music and help me-.";
	/// <summary>
	/// sopening1 has the same text as odijrnomanual2 and odijrmanual2, so a change to one wording
	/// must be repeated in the others to keep them consistent.
	/// </summary>
	public string sopening1 = "Pa! You in there? Pa!";
	public string sopening2 = "Damn that old coot.";
	public string sopening3 = "All the other mugs have split.";
	public string sopening4 = "That just leaves me. And maybe Pa.";
	public string sopening5 = "Why I hafta get stuck with him down here...";
	public string sopening6 = "Guess I need to find a way out.";
	public string popening1 = "Ugh, a nasty explosion.";
	public string popening2 = "Controls are out. She won't budge.";
	public string popening3 = "Sounds like the other laborers have left already.";
	public string popening4 = "...Son?";
	public string popening5 = "...I'm sure he's alright.";
	public string popening6 = "There should be a way to get this trolley running again.";

	/// <summary>
	/// Some strings use the typographic apostrophe ’ while others, such as odijrnomanual3, use a
	/// straight one. The two characters differ, so text compared or searched with one will not
	/// match the other.
	/// </summary>
	public string odijrnomanual1 = "Ah. That’s Odi Jr. Pa’s favorite automaton. Is he still in there?";
	public string odijrnomanual2 = "Pa! You in there? Pa!";
	public string odijrnomanual3 = "Son! I'm here.";
	public string odijrnomanual4 = "I told you we needed a new trolley!";
	public string odijrnomanual5 = "It never had any issues before.";
	public string odijrnomanual6 = "You can’t wait for things to kick the bucket. The other miners already replaced-.";
	public string odijrnomanual7 = "Yeah yeah. Okay. Let’s just find a way outta here.";
	
	/// <summary>
	/// odijrmanual1 through odijrmanual6 repeat odijrnomanual1 through 6 word for word. Only the
	/// seventh line differs.
	/// </summary>
	public string odijrmanual1 = "Ah. That’s Odi Jr. Pa’s favorite automaton. Is he still in there?";
	public string odijrmanual2 = "Pa! You in there? Pa!";
	public string odijrmanual3 = "Son! I'm here.";
	public string odijrmanual4 = "I told you we needed a new trolley!";
	public string odijrmanual5 = "It never had any issues before.";
	public string odijrmanual6 = "You can’t wait for things to kick the bucket. The other miners already replaced-.";
	/// <summary>
	/// Built by concatenation like opening5: "Yeah yeah. Okay. " followed by the glasses sentence,
	/// giving one line that mentions both the glasses and the instruction manual.
	/// </summary>
	public string odijrmanual7 = "Yeah yeah. Okay. " + "Just find me my glasses. I can’t read the instruction manual.";

	/// <summary>
	/// This four-line group is shorter than its neighbours. Suffixes restart at 1 in every group.
	/// </summary>
	public string odijrlookmanual1 = "Any luck?";
	public string odijrlookmanual2 = "None.";
	public string odijrlookmanual3 = "I know there was an instructional manual around here somewhere.";
	public string odijrlookmanual4 = "I just need to find it.";

	/// <summary>
	/// odijrnomanualfoundit1 and odijrgivemetheglasses1 ask the same question. The groups diverge
	/// at their second line: one answer says the glasses were not seen, the other that they are at
	/// hand.
	/// </summary>
	public string odijrnomanualfoundit1 = "Son. My glasses over there?";
	public string odijrnomanualfoundit2 = "Nah, haven't seen 'em.";
	public string odijrnomanualfoundit3 = "Well keep an eye out for them, will ya?";

	public string odijrgivemetheglasses1 = "Son. My glasses over there?";
	public string odijrgivemetheglasses2 = "Oh. Yeah I got 'em right here.";
	public string odijrgivemetheglasses3 = "Alright, then send 'em over with Odi Jr.";

	/// <summary>
	/// giveodijrtheglasses3 and several later lines hold a bare "...". This is a line with no
	/// words, not an empty string.
	/// </summary>
	public string giveodijrtheglasses1 = "Here.";
	public string giveodijrtheglasses2 = "Thanks, son";
	public string giveodijrtheglasses3 = "...";

	/// <summary>
	/// neednewcoredontknowore and neednewcoreknowore share their first three lines. After that, the
	/// first group runs two more lines and the second runs nine more, for twelve in all.
	/// </summary>
	public string neednewcoredontknowore1 = "We need a new core.";
	public string neednewcoredontknowore2 = "That's what I've been saying.";
	public string neednewcoredontknowore3 = "The ore we've been mining all day should work.";
	public string neednewcoredontknowore4 = "So I'll need to find a good vein of ore...";
	public string neednewcoredontknowore5 = "Let's see where I can find some more ore.";

	public string neednewcoreknowore1 = "We need a new core.";
	public string neednewcoreknowore2 = "That's what I've been saying.";
	public string neednewcoreknowore3 = "The ore we've been mining all day should work.";
	/// <summary>
	/// neednewcoreknowore5 through 12 match neednewcorenowfoundore2 through 9 one for one, so the
	/// same exchange appears in both groups after a different lead-in.
	/// </summary>
	public string neednewcoreknowore4 = "The ore across a bottomless pit?";
	public string neednewcoreknowore5 = "An automaton will be able to reach it.";
	public string neednewcoreknowore6 = "Maybe for once in your life you'll be able to get one working.";
	public string neednewcoreknowore7 = "Not all of us abandon our friends and family to build robots.";
	public string neednewcoreknowore8 = "I never abandoned you.";
	public string neednewcoreknowore9 = "You know more about Odi Jr. than your own son.";
	public string neednewcoreknowore10 = "I know you've been sneaking out to go to those Jazz clubs.";
	public string neednewcoreknowore11 = "...";
	public string neednewcoreknowore12 = "Now get that core. You should be able to build an automaton to get to it.";

	/// <summary>
	/// This group opens with a line saying the ore has been found, in place of the three lines the
	/// two groups above share.
	/// </summary>
	public string neednewcorenowfoundore1 = "I found the ore. But it's across a bottomless pit.";
	public string neednewcorenowfoundore2 = "An automaton will be able to reach it.";
	public string neednewcorenowfoundore3 = "Maybe for once in your life you'll be able to get one working.";
	public string neednewcorenowfoundore4 = "Not all of us abandon our friends and family to build robots.";
	public string neednewcorenowfoundore5 = "I never abandoned you.";
	public string neednewcorenowfoundore6 = "You know more about Odi Jr. than your own son.";
	public string neednewcorenowfoundore7 = "I know you've been sneaking out to go to those Jazz clubs.";
	public string neednewcorenowfoundore8 = "...";
	public string neednewcorenowfoundore9 = "Now get that core. You should be able to build an automaton to get to it.";

	/// <summary>
	/// Five lines. dadgetsfrustrated3 points to a blueprint on a work station, and
	/// dadgetsfrustrated5 to tools for gathering materials.
	/// </summary>
	public string dadgetsfrustrated1 = "I can’t figure out how to get to the ore.";
	public string dadgetsfrustrated2 = "Build an automaton, sonney!";
	public string dadgetsfrustrated3 = "I gave you a blueprint earlier today. It should still be on your work station.";
	public string dadgetsfrustrated4 = "And the materials?";
	public string dadgetsfrustrated5 = "I'm sure there are tools over there to harvest the base elements to build it.";

	/// <summary>
	/// givetheoreover ends with "...", as giveodijrtheglasses does.
	/// </summary>
	public string givetheoreover1 = "Here's a new core.";
	public string givetheoreover2 = "You got the automaton working?";
	public string givetheoreover3 = "Yeah? Just take the core.";
	public string givetheoreover4 = "Good job.";
	public string givetheoreover5 = "...";

	/// <summary>
	/// paputsitin3 and paputsitin4 bring up the steel bar that both yhaventwewonbut groups mention
	/// next.
	/// </summary>
	public string paputsitin1 = "There. It fits.";
	public string paputsitin2 = "It should be able to move now.";
	public string paputsitin3 = "But there's that steel bar barring the way.";
	public string paputsitin4 = "How are we going to move that?";

	/// <summary>
	/// yhaventwewonbutnoterminal and yhaventwewonbutsawterminal share suffixes 1 to 4. The
	/// noterminal group ends at 5, while the sawterminal group runs to 12.
	/// </summary>
	public string yhaventwewonbutnoterminal1 = "Did the core not work?";
	public string yhaventwewonbutnoterminal2 = "It does. Now there's a steel bar in the way.";
	public string yhaventwewonbutnoterminal3 = "Can you operate the mechanical arm to move the bar?";
	public string yhaventwewonbutnoterminal4 = "There's a terminal out there.";
	public string yhaventwewonbutnoterminal5 = "I'll see if I can find it.";

	public string yhaventwewonbutsawterminal1 = "Did the core not work?";
	public string yhaventwewonbutsawterminal2 = "It does. Now there's a steel bar in the way.";
	public string yhaventwewonbutsawterminal3 = "Can you operate the mechanical arm to move the bar?";
	public string yhaventwewonbutsawterminal4 = "There's a terminal out there.";
	public string yhaventwewonbutsawterminal5 = "Yeah, and what's the password?";
	public string yhaventwewonbutsawterminal6 = "...";
	/// <summary>
	/// Suffixes 7 to 12 of this group equal whatsthepassword1 to 6, so whatsthepassword holds the
	/// same six lines on their own.
	/// </summary>
	public string yhaventwewonbutsawterminal7 = "Pa, what's the password?";
	public string yhaventwewonbutsawterminal8 = "I can't remember.";
	public string yhaventwewonbutsawterminal9 = "You old coot.";
	public string yhaventwewonbutsawterminal10 = "They etched the password into the cavern wall.";
	public string yhaventwewonbutsawterminal11 = "So many of us kept forgetting.";
	public string yhaventwewonbutsawterminal12 = "So password on the wall. Let's see what we can do.";

	public string whatsthepassword1 = "Pa, what's the password?";
	public string whatsthepassword2 = "I can't remember.";
	public string whatsthepassword3 = "You old coot.";
	public string whatsthepassword4 = "They etched the password into the cavern wall.";
	public string whatsthepassword5 = "So many of us kept forgetting.";
	public string whatsthepassword6 = "So password on the wall. Let's see what we can do.";

	/// <summary>
	/// Two lines, the shortest group apart from the single bfdgf line.
	/// </summary>
	public string correctpass1 = "There that works.";
	public string correctpass2 = "Let's get the bar off of the trolley...";

	/// <summary>
	/// The good-ending lines are narration, not speech. goodending6 reads "The End." with a capital
	/// E, unlike "The end...?" in sonbadend5 and pabadend6.
	/// </summary>
	public string goodending1 = "And just like that, the father's trolley is free.";
	public string goodending2 = "Together the father and son were able to repair their old trolley and escape.";
	public string goodending3 = "The father through the tunnel shaft, the son walks the long way around through the tunnels.";
	public string goodending4 = "And when they both reach the surface...";
	public string goodending5 = "They both enjoy a long relaxing meal together.";
	public string goodending6 = "The End.";

	/// <summary>
	/// sonbadb4odi and sonbadafterodi both end with a question. The after group is two lines
	/// longer, adding "But Pa." and "..." before asking.
	/// </summary>
	public string sonbadb4odi1 = "An exit!";
	public string sonbadb4odi2 = "Should I get out of here?";

	public string sonbadafterodi1 = "An exit...";
	public string sonbadafterodi2 = "But Pa.";
	public string sonbadafterodi3 = "...";
	public string sonbadafterodi4 = "Should I go anyway?";

	/// <summary>
	/// sonbadend3 and pabadend3 are the same sentence, so the two bad endings share their third
	/// line.
	/// </summary>
	public string sonbadend1 = "The son takes the first escape route he can find.";
	public string sonbadend2 = "Leaving his father behind.";
	public string sonbadend3 = "He eats a cold meal alone that night.";
	public string sonbadend4 = "Perhaps in the morning he'll run away for the big city...";
	public string sonbadend5 = "The end...?";

	/// <summary>
	/// pabadb4odi1 and pabadafterodi1 are identical, and the two groups differ from the second line
	/// on, the same shape as the son's pair above.
	/// </summary>
	public string pabadb4odi1 = "The emergency jet pack.";
	public string pabadb4odi2 = "I can use this to escape.";
	public string pabadb4odi3 = "Should I use?";

	public string pabadafterodi1 = "The emergency jet pack.";
	public string pabadafterodi2 = "But... my son.";
	public string pabadafterodi3 = "...";
	public string pabadafterodi4 = "Should I use it anyway?";

	/// <summary>
	/// pabadend runs six lines to sonbadend's five; pabadend5 is the extra sentence.
	/// </summary>
	public string pabadend1 = "The father uses the emergency jet pack to escape the mines.";
	public string pabadend2 = "Leaving his son behind.";
	public string pabadend3 = "He eats a cold meal alone that night.";
	public string pabadend4 = "Perhaps in the morning he'll start building a new automaton.";
	public string pabadend5 = "One that he can talk to like family.";
	public string pabadend6 = "The end...?";
}
