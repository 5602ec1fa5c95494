/*
 * Inspector flags marking a page as the first or last one; it has no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class StSlPages : MonoBehaviour {
    public bool isLastPage;
    public bool isFirstPage;
}
