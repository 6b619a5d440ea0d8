/*
 * Adds nothing to Button, so it acts exactly like Button.
 */
using UnityEngine;

public class ConfrmButton : Button {
	
}
