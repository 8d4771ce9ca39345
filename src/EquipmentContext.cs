using UnityEngine;

public class EquipmentContext : MonoBehaviour {
	public static EquipmentContext Instance;

	public EquipmentService equipmentService = new EquipmentService ();
	public EquipmentView equipmentView;
	public EquipmentCommand equipmentCommand = new EquipmentCommand ();

	void Awake () {
		// A later scene load replaces Instance with that scene's context.
		Instance = this;
	}

	void Start () {
		// Runs after Build has assigned equipmentView.
		equipmentCommand.Excute ();
	}
}
