/*
 * Start fills the input with the CSV text, and Generate shows TableCodeGen's output for the name
 * SampleTable.
 */
using UnityEngine;
using UnityEngine.UI;

public class C2TDemo : MonoBehaviour {

	public TextAsset csv;
	public InputField input;
	public Text output;

	public void Start() {
		this.input.text = string.Empty;
		this.output.text = string.Empty;

		if (this.csv != null) {
			this.input.text = this.csv.text;
		}
	}
	

	public void Generate() {

		if (string.IsNullOrEmpty(this.input.text)) {
			return;
		}

		string code = TableCodeGen.Generate(this.input.text, "SampleTable");
		this.output.text = code;
	}
}
