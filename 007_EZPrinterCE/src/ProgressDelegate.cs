namespace EZPrinterCE
{
    //used to report how far a long running operation has come
    public delegate void ProgressDelegate(long amountDone, long totalToDo);
}
