namespace TELSAVEL.Bibliophil {
   /// <summary>
   /// Ergebnis eines Downloads durch den WebLoader
   /// </summary>
   public enum FileLoadingResult {
      Success,
      Failure,
      AuthorizationRequired
   }
}
