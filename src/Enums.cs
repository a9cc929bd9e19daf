namespace FormAutomater {
   /// <summary>
   /// Member names fill the combo boxes and are parsed back from them, so renaming one changes what
   /// the form shows and accepts.
   /// </summary>
   public enum UnitTypes {
      NW2110,
      E1210,
      NW2150A,
      AWK1121
   }

   public enum Authentication {
      OPEN,
      SHAREDKEY,
      WPAPSK,
      WPA2PSK
   }

   public enum EncryptionType {
      DISABLE,
      WEP,
      TKIP,
      AES
   }

   public enum WepLength {
      L64,
      L128
   }
}
