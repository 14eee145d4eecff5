/*
 * Once started, it summons one enemy per interval until its remaining count is spent, and
 * subclasses choose what Summon creates. Summon indexes spawns by level, so spawns needs at least
 * level entries.
 */
using UnityEngine;

public abstract class Spawner : MonoBehaviour {

    public GameObject[] spawns;

    protected bool IsSpawning;
    protected int level;
    protected float intervals;
    protected float curIntervals;
    protected int summonCount;
    
	// Use this for initialization
	protected virtual void Awake() {

        IsSpawning = false;
        level = 0;
        intervals = 5.0f;
        curIntervals = intervals;
        summonCount = 0;
    }
	
	// Update is called once per frame
	void Update () {
		
        if(IsSpawning && summonCount > 0) {

            curIntervals -= Time.deltaTime;

            if(curIntervals <= 0) {

                Summon();
                
                curIntervals = intervals;
                summonCount--;

            }
        }
	}

    protected abstract void Summon();

    public void SetLevel(int level) {

        // Only levels 1 to 10 are accepted, and other values are ignored.
        if(level > 0 && level <= 10)
            this.level = level;
    }

    public void Initiate() {

        level++;

        // Each start raises level and adds 10 × level summons: the first call gives 10 and the
        // second adds 20.
        summonCount += 10 * level;

        IsSpawning = true;
    }

    public void Halt() {

        level = 0;
        summonCount = 0;


        IsSpawning = false;

    }
}
