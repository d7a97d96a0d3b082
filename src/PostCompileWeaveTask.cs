/*
 * MSBuild task that runs SheepAopCompiler.exe from the configured folder on the target file and
 * namespace, waits for it, and reports a nonzero exit or any exception as a failed build step.
 */
using System;  
 using System.Diagnostics;  
 using Microsoft.Build.Framework;  
 using Microsoft.Build.Utilities;  
   
 namespace SheepAop.Tasks  
 {  
   [LoadInSeparateAppDomain]  
   public class PostCompileWeaveTask:AppDomainIsolatedTask  
   {  
     [Required]  
     public string SheepAopLocation {set;get;}  
     [Required]  
     public string TargetFile {set;get;}  
     [Required]
     public string Namespace {set;get;}  
   
     public override bool Execute()  
     {  
       var result = true;  
    
       try
       {
         // Both arguments are wrapped in quotes so paths containing spaces reach the compiler as
         // single arguments.
         var process = Process.Start(SheepAopLocation + "\\SheepAopCompiler.exe",string.Format("\"{0}\" \"{1}\"",TargetFile ,Namespace));  
         // ExitCode can only be read once the process has exited.
         process.WaitForExit();  
         if (process.ExitCode != 0)
         {
           Log.LogError("SheepAopCompiler.exe exited with code {0}.", process.ExitCode);
           result = false;
         }
         process.Dispose();
      	}  
       catch (Exception ex)
       {
         // Exceptions such as a missing executable become a logged error and a false result.
         Log.LogErrorFromException(ex, true, true, null);
         result = false;
       }

       return result;
     }  
   }  
 }  
