/*
 * The delegate shape for next-step handlers, taking the sender and its NextStepEventArgs.
 */
namespace AldaRix.GameFramework.Logic
{
    public delegate void NextStepEventHandler(object sender, NextStepEventArgs e);
}
