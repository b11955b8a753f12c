using UnityEngine;

// Pages the main grid one page width at a time, up to its last page.
public class MyScrollView1 : MonoBehaviour {

	public float pageWidth;
	public int pageCount;
	int page;

	public void NextPage()
	{
		if(page < pageCount - 1)
		{
			page++;
			transform.localPosition -= new Vector3(pageWidth, 0, 0);
		}
	}
}
