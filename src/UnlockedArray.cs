/// <summary>
/// Games played that unlock each item of a lockable list, one array per ItemButtonScroller.lockerId:
/// the first items are free, the rest unlock at rising thresholds.
/// </summary>
public static class UnlockedArray {

	public static int[][] ItemsList = {
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7},
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7},
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7},
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7},
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7},
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7},
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7},
		new int[] {0,0,0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,7}
	};
}
