namespace DorroVan
{
    /// <summary>
    /// Security challenge that asks for three characters at given positions, each typed into its
    /// own field.
    /// </summary>
    public class VMUIComponentChallenge : VMUIComponent
    {
        /// <summary>
        /// Title label component
        /// </summary>
        public VMUIComponentLabel Title { get; set; }

        /// <summary>
        /// Challenge message component
        /// </summary>
        public VMUIComponentLabel Message { get; set; }

        /// <summary>
        /// Position number for the first mandatory challenge
        /// </summary>
        public string PositionChallenge1 { get; set; }

        /// <summary>
        /// Position number for the second mandatory challenge
        /// </summary>
        public string PositionChallenge2 { get; set; }

        /// <summary>
        /// Position number for the third mandatory challenge
        /// </summary>
        public string PositionChallenge3 { get; set; }


        /// <summary>
        /// Challenge 1 component
        /// </summary>
        public VMUIComponentTextField Challenge1 { get; set; }

        /// <summary>
        /// Challenge 2 input field
        /// </summary>
        public VMUIComponentTextField Challenge2 { get; set; }

        /// <summary>
        /// Challenge 3 input field
        /// </summary>
        public VMUIComponentTextField Challenge3 { get; set; }

        /// <summary>
        /// full challenge input value
        /// </summary>
        public string InputValue => Challenge1.InputValue + Challenge2.InputValue + Challenge3.InputValue;

        /// <summary>
        /// The position strings are appended to the message, so with positions 2, 5 and 7 the text
        /// ends " 2º, 5º e 7º".
        /// </summary>
        public VMUIComponentChallenge(string title, string message,
            string positionChallenge1, string positionChallenge2, string positionChallenge3)
        {
            // The full input joins the three fields in order, so the values must go in the field
            // matching each position.
            Title = new VMUIComponentLabel { Text = title };

            message = message + " " + positionChallenge1 + "º, " + positionChallenge2 +
                          "º e " + positionChallenge3 + "º";
            PositionChallenge1 = positionChallenge1;
            PositionChallenge2 = positionChallenge2;
            PositionChallenge3 = positionChallenge3;
            Message = new VMUIComponentLabel { Text = message };

            Challenge1 = new VMUIComponentTextField();
            Challenge2 = new VMUIComponentTextField();
            Challenge3 = new VMUIComponentTextField();           
        }
    }
}
